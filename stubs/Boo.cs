// Stand-in for UnityScript's runtime (Boo.Lang): the one member that src/ calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
