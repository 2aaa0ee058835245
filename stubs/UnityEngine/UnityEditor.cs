// Stand-in for the UnityEditor namespace: the game names it in one `using` line and calls nothing in it.
namespace UnityEditor
{
	internal static class EditorNamespace
	{
	}
}
