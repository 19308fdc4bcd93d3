// Stand-in for the Boo runtime helpers that the scripts compiled from UnityScript call (Boo.Lang.dll
// is not here): truth and equality as the scripts use them.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool) return (bool)value;
            if (value is string) return ((string)value).Length > 0;
            if (value is IConvertible) return Convert.ToDouble(value) != 0;
            return true;
        }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == rhs;
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }
    }
}
