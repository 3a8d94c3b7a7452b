// Stand-in: the JNI side of Xamarin's Java.Lang.Object (its handle, wrapping a Java reference), Java.Lang.Enum,
// and the Java interfaces that bindings pass (java.lang.Runnable, java.util.concurrent.Executor).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject
    {
        IntPtr handle;

        public Object() { }

        /// <summary>Wraps an existing Java object; the ownership says whether the reference is handed over.</summary>
        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle { get { return handle; } }

        protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
        protected virtual Type ThresholdType { get { return null; } }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { Adopt(value, transfer); }

        internal void Adopt(IntPtr value, JniHandleOwnership transfer) { handle = JNIEnv.Adopt(this, value, transfer); }

        /// <summary>Releases the reference to the Java object.</summary>
        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(handle);
            handle = IntPtr.Zero;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JNIEnv.GetObject(handle, transfer, typeof(T));
        }

        /// <summary>The Java object's toString() for a wrapper.</summary>
        public override string ToString()
        {
            return (handle == IntPtr.Zero ? null : JNIEnv.ToJavaString(handle, this)) ?? base.ToString();
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Runnable")]
    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    /// <summary>A Runnable that runs a managed action.</summary>
    public sealed class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable(Action handler) { this.handler = handler; }

        public void Run() { handler(); }
    }
}

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/Executor")]
    public interface IExecutor : IJavaObject
    {
        void Execute(Java.Lang.IRunnable command);
    }
}
