/*
 * Scroll pane that hosts the game settings page and exposes it through a single content field.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Settings;
using Ixtarex.EventDispatching;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents; 
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.Collections;
using Ixtarex.Engine.Math.Geom;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    public sealed partial class GameSettingsPane : ScrollPane
    {
        /// <summary>
        /// The settings page shown inside this pane; callers reach its sliders and toggles through
        /// this field.
        /// </summary>
        public GameSettingsContent content;
    }
}
