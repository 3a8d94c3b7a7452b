/*
 * Score light states; Red is 0 and the default, and Empty comes last.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace UserInterface.HUD.Scores {
    public enum ScoreLightStatus {
        Red,
        Yellow,
        Green,
        Empty
    }
}
