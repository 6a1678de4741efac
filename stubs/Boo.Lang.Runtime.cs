// Stand-in for the Boo runtime (Boo.Lang.Runtime) that code converted from UnityScript calls;
// NuGet serves no Boo.Lang.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript's string + value: the text of both, joined.
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
