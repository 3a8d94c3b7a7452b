/*
 * Defines a property-only attribute that carries a minimum, a maximum and an interval as doubles.
 * The interval argument defaults to 0, so a two-argument form such as [InspectableRange(0, 1)] is
 * valid.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Reflection
{
    /// <summary>
    /// Only properties may carry it, and AllowMultiple keeps its default of false, so a property
    /// holds at most one range.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InspectableRangeAttribute : Attribute
    {
        private readonly double _minValue;
        private readonly double _maxValue;
        private readonly double _interval;

        public double MinValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double MaxValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double Interval { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InspectableRangeAttribute(double minValue, double maxValue, double interval = 0) { }
    }
}
