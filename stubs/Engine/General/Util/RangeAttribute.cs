// Stand-in: the range the editor allows for the marked value.
using System;

namespace Ixtarex.Util
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { Min = min; Max = max; }
        public RangeAttribute(double min, double max) : this((float)min, (float)max) { }
        public RangeAttribute(string min, string max) { MinName = min; MaxName = max; }

        public float Min { get; }
        public float Max { get; }
        public string MinName { get; }
        public string MaxName { get; }
    }
}
