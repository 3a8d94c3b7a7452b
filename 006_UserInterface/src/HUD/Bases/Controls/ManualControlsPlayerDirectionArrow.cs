/*
 * An empty movie-clip subclass that gives the runner's direction arrow a type.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsPlayerDirectionArrow : MovieClip
    {
    
    }
}
