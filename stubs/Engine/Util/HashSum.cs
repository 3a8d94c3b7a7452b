// Stand-in: the engine's hash of a value (FNV-1a over the UTF-8 text of the value): the same value
// gives the same hash on every run and machine.
using System.Text;

namespace Ixtarex.Util
{
    public struct HashSum
    {
        public HashSum(int value)
        {
            Value = value;
        }

        public int Value { get; }

        public static HashSum FromObject(object value)
        {
            unchecked
            {
                uint hash = 2166136261;
                foreach (byte b in Encoding.UTF8.GetBytes(value?.ToString() ?? ""))
                    hash = (hash ^ b) * 16777619;
                return new HashSum((int)hash);
            }
        }
    }
}
