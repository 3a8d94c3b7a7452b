using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.BallisticBashRoyal
{
    /// <summary>A clip that holds menus as tabs, one shown.</summary>
    public class MenuTabContainer : MovieClip
    {
        public int SelectedTab { get; set; }
    }
}
