// Stand-in: the engine's input binding interface, the editor's input recorder and response curves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public static partial class Input
    {
        /// <summary>Ties the inputs of a device to actions.</summary>
        public interface IInputSourceBinding
        {
            void Bind(IInputDevice device, Action<float> action);
            void Bind(IInputDevice device, int input, Action<float> action);
            void Unbind(IInputDevice device, int input, Action<float> action);
            void UnbindAll();
        }
    }

    /// <summary>The editor's record of gamepad input; outside the editor it keeps the last values.</summary>
    public static partial class EditorContext
    {
        public static readonly Dictionary<int, float> GamepadInputs = new Dictionary<int, float>();

        public static void RegisterGamepadInput(int gamepadIndex, int button, bool value)
        {
            GamepadInputs[button] = value ? 1f : 0f;
        }

        public static void RegisterGamepadInput(int inputSource, float value)
        {
            GamepadInputs[inputSource] = value;
        }
    }

    /// <summary>A piecewise linear curve through (x, y) keys.</summary>
    public partial class Curve
    {
        public readonly List<Vector2> Keys = new List<Vector2>();

        public float Evaluate(float x)
        {
            if (Keys.Count == 0)
                return x;
            var keys = Keys.OrderBy(k => k.X).ToList();
            if (x <= keys[0].X)
                return keys[0].Y;
            for (int i = 1; i < keys.Count; i++)
            {
                if (x <= keys[i].X)
                {
                    var a = keys[i - 1];
                    var b = keys[i];
                    return b.X == a.X ? b.Y : a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
                }
            }
            return keys[keys.Count - 1].Y;
        }
    }
}
