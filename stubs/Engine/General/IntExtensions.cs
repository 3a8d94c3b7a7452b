// Stand-in: the engine's culture-free number text (int.basic_ToString, TeamButtons' tab tokens).
using System.Globalization;

namespace Ixtarex.Engine
{
    public static class IntExtensions
    {
        public static string basic_ToString(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
