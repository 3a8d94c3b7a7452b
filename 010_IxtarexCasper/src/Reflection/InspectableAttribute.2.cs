/*
 * Defines two attributes that only store values: one tags classes, methods and properties with an
 * optional category and display name, and the other gives a property a numeric range and step.
 * Whatever reads them through reflection decides what they mean. The range attribute keeps its
 * values as boxed objects, so one attribute type can carry eight numeric types, and the
 * constructor picked by the argument types decides which type is boxed.
 */
using System;

namespace Ixtarex.Casper.Reflection
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property)]
    public class InspectableAttribute : Attribute
    {
        public string Name { get; }
        public string Category { get; private set; }
        /// <summary>The category as a named argument ([Inspectable(category = "INFO")]).</summary>
        public string category { get => Category; set => Category = value; }
        /// <summary>
        /// Both arguments are optional, so a bare [Inspectable] leaves Category and Name null.
        /// </summary>
        public InspectableAttribute(string category = null, string name = null)
        {
            Category = category;
            Name = name;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class InspectableRangeAttribute : Attribute
    {
        /// <summary>
        /// Minimum limit
        /// </summary>
        public object MinValue { get; }
        /// <summary>
        /// Maximum limit
        /// </summary>
        public object MaxValue { get; }
        /// <summary>
        /// Step between allowed values; each constructor defaults it to zero of its own numeric
        /// type.
        /// </summary>
        public object Interval { get; }

        /// <summary>
        /// The boxed values keep the constructor's type, so [InspectableRange(0, 10)] stores ints
        /// and [InspectableRange(0f, 1f)] stores floats, and a reader must unbox with that same
        /// type.
        /// </summary>
        public InspectableRangeAttribute(float minValue, float maxValue, float interval = 0f)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(double minValue, double maxValue, double interval = 0d)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(int minValue, int maxValue, int interval = 0)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(uint minValue, uint maxValue, uint interval = 0)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(short minValue, short maxValue, short interval = 0)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(ushort minValue, ushort maxValue, ushort interval = 0)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(long minValue, long maxValue, long interval = 0)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
        public InspectableRangeAttribute(ulong minValue, ulong maxValue, ulong interval = 0)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            Interval = interval;
        }
    }
}
