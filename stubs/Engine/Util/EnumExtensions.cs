// Stand-in: the engine's small conversions of enum and integer values (an enum member's name, a value as an int).
using System;

namespace Ixtarex.Engine
{
    public static class EnumExtensions
    {
        public static string Name(this Enum value)
        {
            return value.ToString();
        }

        public static int ToInt<T>(this T value) where T : struct, IConvertible
        {
            return Convert.ToInt32(value);
        }
    }
}
