// Stand-in for Unity's UI text (UnityEngine.UI): it holds the string that it would draw.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
