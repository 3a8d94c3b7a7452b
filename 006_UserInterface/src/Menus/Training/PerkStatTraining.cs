using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Training
{
    /// <summary>A stat row of the perk panel (a tap on it keeps the perk data open).</summary>
    public class PerkStatTraining : MovieClip
    {
    }
}
