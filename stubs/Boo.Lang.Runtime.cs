// A small replacement of Boo.Lang.Runtime (no registry serves it): only the member that src/ calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins the text of both operands: "00" + 7 gives "007".</summary>
		public static string op_Addition(object left, object right) { return string.Concat(left, right); }
	}
}
