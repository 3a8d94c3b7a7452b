// Stand-in: the engine's input device types and input event values.
using System;

namespace Ixtarex.Engine
{
    /// <summary>An object that wraps a native one.</summary>
    public interface INativeReference
    {
        IntPtr Self { get; }
    }

    public interface IInputDevice
    {
    }

    public partial class Mouse : IInputDevice
    {
    }

    public partial class Keyboard : IInputDevice
    {
    }

    public partial class MouseSettings
    {
    }

    /// <summary>Where the on-screen keyboard is, in screen pixels.</summary>
    public class KeyboardEventArgs : EventArgs
    {
        public KeyboardEventArgs(int screenWidth, int screenHeight, int keyboardX, int keyboardY, int keyboardWidth, int keyboardHeight)
        {
            ScreenWidth = screenWidth;
            ScreenHeight = screenHeight;
            KeyboardX = keyboardX;
            KeyboardY = keyboardY;
            KeyboardWidth = keyboardWidth;
            KeyboardHeight = keyboardHeight;
        }

        public int ScreenWidth { get; }
        public int ScreenHeight { get; }
        public int KeyboardX { get; }
        public int KeyboardY { get; }
        public int KeyboardWidth { get; }
        public int KeyboardHeight { get; }
    }

    public class PlayModeChangedEventArgs : EventArgs
    {
    }
}
