/*
 * An empty movie-clip subclass that gives the player base graphic a type.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsPlayerBase : MovieClip
    {
    
    }
}
