/*
 * Declares two enums: one for kinds of input control and one for four directions.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash;
using System.Runtime.CompilerServices;
using UserInterface.Tools;

namespace UserInterface.HUD.Bases.Controls {
    public enum ControlType {
        DualshockDpad,
        XboxAxis,
        StickLeft,
        StickRight,
        MISS
    }

    /// <summary>
    /// Left is 0 and is the default value.
    /// </summary>
    public enum ControlDirection {
        Left,
        Right,
        Up,
        Down
    }
}
