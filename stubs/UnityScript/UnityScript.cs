// Stand-in for the UnityScript runtime (Boo.Lang, UnityScript.Lang) that scripts compiled from
// UnityScript refer to: only what the UnityScript part calls.
namespace Boo.Lang
{
	// The UnityScript part names this namespace and uses none of it.
	class Builtins
	{
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			return int.Parse(value);
		}
	}
}
