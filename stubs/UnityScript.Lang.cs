// Stand-in for the UnityScript runtime (UnityScript.Lang) that code converted from UnityScript
// calls; NuGet serves none.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// A float is already a number: it is returned as it is.
		public static float parseFloat(float value)
		{
			return value;
		}
	}
}
