// Stand-in: reading a Vector3 back from text, as ToString writes it ("(x, y, z)"; the brackets may
// be left out).
using System.Globalization;

namespace Ixtarex.Engine
{
    public partial struct Vector3
    {
        public static bool TryParse(string text, out Vector3 result)
        {
            result = Zero;
            var parts = (text ?? string.Empty).Trim().TrimStart('(').TrimEnd(')').Split(',');
            if (parts.Length != 3)
                return false;
            var v = new float[3];
            for (int i = 0; i < 3; i++)
            {
                if (!float.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])
                    && !float.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out v[i]))
                    return false;
            }
            result = new Vector3(v[0], v[1], v[2]);
            return true;
        }
    }
}
