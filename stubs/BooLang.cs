// Stand-in for the Boo.Lang runtime that compiled UnityScript calls: only the string join that the scripts use.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(object lhs, object rhs) { return string.Concat(lhs, rhs); }
    }
}
