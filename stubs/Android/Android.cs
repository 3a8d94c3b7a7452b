// Stand-in: the Android framework classes that the launcher uses. The device is a landscape screen
// of 1920 by 1080 pixels; its visible frame shrinks while the soft keyboard is shown.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public IReadOnlyDictionary<string, object> Values { get { return values; } }

        public void PutInt(string key, int value) { values[key] = value; }
        public void PutString(string key, string value) { values[key] = value; }
        public void PutFloat(string key, float value) { values[key] = value; }
        public void PutDouble(string key, double value) { values[key] = value; }
        public void PutBoolean(string key, bool value) { values[key] = value; }

        public object Get(string key) { return values.TryGetValue(key, out var v) ? v : null; }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var v) ? v : null;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Mcc = 0x1, Mnc = 0x2, Locale = 0x4, Touchscreen = 0x8, Keyboard = 0x10, KeyboardHidden = 0x20,
        Navigation = 0x40, Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400,
        SmallestScreenSize = 0x800, Density = 0x1000, LayoutDirection = 0x2000, FontScale = 0x40000000,
    }

    public enum LaunchMode { Multiple, SingleTop, SingleTask, SingleInstance }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, SensorLandscape = 6 }
}

namespace Android.Graphics
{
    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }
        public Rect(float left, float top, float right, float bottom) : this((int)left, (int)top, (int)right, (int)bottom) { }

        /// <summary>The rectangle as the engine's (position and size).</summary>
        public static implicit operator Ixtarex.Engine.Rect(Rect rect)
        {
            return new Ixtarex.Engine.Rect(rect.Left, rect.Top, rect.Width(), rect.Height());
        }

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public int Width() { return Right - Left; }
        public int Height() { return Bottom - Top; }
    }
}

namespace Android.Views
{
    public class ViewTreeObserver : Java.Lang.Object
    {
        public interface IOnGlobalLayoutListener
        {
            void OnGlobalLayout();
        }

        private readonly List<IOnGlobalLayoutListener> listeners = new List<IOnGlobalLayoutListener>();

        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener) { listeners.Add(listener); }
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener listener) { listeners.Remove(listener); }

        /// <summary>Tells each listener that the layout of the view tree changed.</summary>
        public void DispatchOnGlobalLayout()
        {
            foreach (var l in listeners.ToArray())
                l.OnGlobalLayout();
        }
    }

    public class View : Java.Lang.Object
    {
        public View(int width, int height)
        {
            Width = width;
            Height = height;
            VisibleDisplayFrame = new Graphics.Rect(0, 0, width, height);
        }

        public int Width { get; }
        public int Height { get; }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        /// <summary>The part of the window not covered by system windows such as the soft keyboard.</summary>
        public Graphics.Rect VisibleDisplayFrame { get; }

        public void GetWindowVisibleDisplayFrame(Graphics.Rect outRect)
        {
            outRect.Set(VisibleDisplayFrame.Left, VisibleDisplayFrame.Top, VisibleDisplayFrame.Right, VisibleDisplayFrame.Bottom);
        }
    }

    public class Window : Java.Lang.Object
    {
        public const int ScreenWidth = 1920;
        public const int ScreenHeight = 1080;

        public View DecorView { get; } = new View(ScreenWidth, ScreenHeight);

        /// <summary>Shows the soft keyboard over the bottom height pixels (0 hides it), then lays out.</summary>
        public void SetSoftKeyboardHeight(int height)
        {
            DecorView.VisibleDisplayFrame.Set(0, 0, DecorView.Width, DecorView.Height - height);
            DecorView.ViewTreeObserver.DispatchOnGlobalLayout();
        }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;
    using Android.Views;

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool ResizeableActivity { get; set; }
        public bool MultiProcess { get; set; }
        public Content.PM.LaunchMode LaunchMode { get; set; }
        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public string Theme { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        public string PackageName { get; set; } = "com.ixtarex.android";
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; } = new Intent();
        public Window Window { get; } = new Window();
        public Application Application { get; } = new Application();
        public Context BaseContext { get; } = new Context();
        public bool IsFinishing { get; private set; }

        /// <summary>Called by the system when the activity starts.</summary>
        public virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnDestroy() { }

        /// <summary>Called by the system when the user leaves the app, and when the user comes back to it.</summary>
        protected virtual void OnPause() { }

        protected virtual void OnResume() { }

        /// <summary>The system pausing the activity (the user leaves the app) and resuming it (the user comes back).</summary>
        public void Pause() { OnPause(); }

        public void Resume() { OnResume(); }

        /// <summary>Closes the activity; the system then destroys it.</summary>
        public void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            OnDestroy();
        }
    }
}

namespace Com.Ixtarex.Android
{
    /// <summary>The engine's Android activity, which the game's launcher extends.</summary>
    public class MainActivity : global::Android.App.Activity
    {
        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            Console.WriteLine("[android] MainActivity.OnCreate");
        }

        protected override void OnDestroy()
        {
            Console.WriteLine("[android] MainActivity.OnDestroy");
        }

        /// <summary>The engine's application leaves the foreground, and comes back to it.</summary>
        protected override void OnPause()
        {
            Console.WriteLine("[android] MainActivity.OnPause");
            global::Ixtarex.Engine.MainLoop.OnPause();
        }

        protected override void OnResume()
        {
            Console.WriteLine("[android] MainActivity.OnResume");
            global::Ixtarex.Engine.MainLoop.OnResume();
        }
    }
}
