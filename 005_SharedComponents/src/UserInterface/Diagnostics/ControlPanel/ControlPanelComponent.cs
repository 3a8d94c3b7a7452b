/*
 * Debug component that shows ControlPanel when made visible. It calls AttachTo with the inherited
 * SWF component, toggle key and tap sequence, and calls Remove when hidden. Stopping disposes it,
 * which hides it through the inherited Visible setter.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using System.Collections.Generic;

namespace SharedComponents.UserInterface.Diagnostics.ControlPanel
{
    [Component("Debug/DebugMenu", false)]
    public class ControlPanelComponent : DebugComponent
    {
        /// <summary>
        /// Only the getter is overridden; setting still runs the DebugComponent setter.
        /// </summary>
        public override bool Visible
        {
            get { return base.Visible; }
        }

        /// <summary>
        /// Destroy the debugging menu.
        /// </summary>
        public override void OnStop()
        {
            Dispose();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                ControlPanel.AttachTo(SwfComponent, ToggleKey, ToggleTapSequence);
            }
            else
            {
                ControlPanel.Remove();
            }
        }
    }
}
