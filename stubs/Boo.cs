// Stand-in of Boo's runtime helper (the registry does not serve Boo.Lang): the "+" that mundo2's compiled script calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
