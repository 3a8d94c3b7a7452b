using System;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Core.Navigation
{
    /// <summary>What the baseball help menu (Options/HelpMenu) names on its MenuPlus base: the input that drives
    /// the menu, the table of what each of its buttons does (and the back button of its last row), the menu's area
    /// and type, and a resize to an area.</summary>
    partial class MenuPlus
    {
        /// <summary>The name of the back button in the menu's last row.</summary>
        protected const string LastRow_btn_back = "LastRow_btn_back";

        public SharedComponents.UserInterface.Control.ControllerInput Controller
        {
            get { return controllerInput; }
            set { controllerInput = value; }
        }

        protected UserInterface.Menus.Career.ButtonActions ButtonActions { get; } = new UserInterface.Menus.Career.ButtonActions();

        protected Rectangle viewport
        {
            get { return Viewport; }
        }

        protected Type type
        {
            get { return GetType(); }
        }

        protected void Resize(Rectangle area)
        {
            Resize(area.Width, area.Height, 0, 0);
        }
    }
}
