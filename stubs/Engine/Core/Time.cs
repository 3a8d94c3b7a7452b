// Stand-in: the engine's time value, a span of seconds.
using System;

namespace Ixtarex.Engine
{
    public partial struct Time : IComparable<Time>
    {
        private readonly double seconds;

        public Time(double seconds)
        {
            this.seconds = seconds;
        }

        public static readonly Time Zero = new Time(0);

        public float Seconds { get { return (float)seconds; } }
        public double TotalSeconds { get { return seconds; } }
        public float Milliseconds { get { return (float)(seconds * 1000.0); } }

        public static Time FromSeconds(double s) { return new Time(s); }
        public static Time FromMilliseconds(double ms) { return new Time(ms / 1000.0); }

        public static Time operator +(Time a, Time b) { return new Time(a.seconds + b.seconds); }
        public static Time operator -(Time a, Time b) { return new Time(a.seconds - b.seconds); }
        public static Time operator *(Time a, float f) { return new Time(a.seconds * f); }
        public static Time operator *(double f, Time a) { return new Time(a.seconds * f); }
        public static Time operator /(Time a, float f) { return new Time(a.seconds / f); }
        public static float operator /(Time a, Time b) { return (float)(a.seconds / b.seconds); }
        public static bool operator <(Time a, Time b) { return a.seconds < b.seconds; }
        public static bool operator >(Time a, Time b) { return a.seconds > b.seconds; }
        public static bool operator <=(Time a, Time b) { return a.seconds <= b.seconds; }
        public static bool operator >=(Time a, Time b) { return a.seconds >= b.seconds; }
        public static bool operator ==(Time a, Time b) { return a.seconds == b.seconds; }
        public static bool operator !=(Time a, Time b) { return a.seconds != b.seconds; }
        public static explicit operator float(Time t) { return (float)t.seconds; }

        public int CompareTo(Time other) { return seconds.CompareTo(other.seconds); }
        public override bool Equals(object obj) { return obj is Time t && t.seconds == seconds; }
        public override int GetHashCode() { return seconds.GetHashCode(); }
        public override string ToString() { return seconds.ToString("0.###") + "s"; }
    }
}
