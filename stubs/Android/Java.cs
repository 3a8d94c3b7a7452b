// Stand-in: the Java runtime objects that the Xamarin bindings wrap.
using System;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public void Dispose() { Dispose(true); }
    }

    /// <summary>A boxed Java value.</summary>
    public abstract class Boxed<T> : Object
    {
        protected Boxed(T value) { Value = value; }
        public T Value { get; }
        public override string ToString() { return Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Unlike the Xamarin bindings, these boxes derive from Boxed rather than Java.Lang.Number.
    /// </summary>
    public class Integer : Boxed<int> { public Integer(int value) : base(value) { } }
    public class Float : Boxed<float> { public Float(float value) : base(value) { } }
    public class Double : Boxed<double> { public Double(double value) : base(value) { } }
    public class String : Boxed<string> { public String(string value) : base(value) { } }
}
