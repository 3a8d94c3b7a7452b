using System.Diagnostics;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Diagnostics;

namespace Game.Components.Utils.AIVisualiser
{
    //--------------------------------------------------------------------------
    // AIVisualiserComponent:
    // Allows for in game visualization of AI elements
    //
    [Component("Debug/AIVisualiser")]
    public class AIVisualiserComponent : DebugComponent
    {
        // Constructor
        public AIVisualiserComponent()
        {
            // The overlay is toggled by F11 or by the tap sequence on touch devices.
            ToggleKey = InputManager.Key.KEY_F11;
            ToggleTapSequence = "*..-*..";
        }

        //----------------------------------------------------------------------
        // Component OnStop function
        //
        public override void OnStop()
        {
            base.OnStop();
            // Detach the overlay from the stage when the component stops, so it does not outlive
            // it.
            AIVisualiser.Remove();
        }


        public AIVisualiser.Position Alignment { get; set; }

        //----------------------------------------------------------------------
        // OnBeforeRender() - Updating the AIVisualiser before the next scene is rendered
        //
        public override void OnBeforeRender(RenderInfo renderInfo)
        {
            // The editor view always hides the overlay, whatever the Visible flag says.
            if (renderInfo.EditorVisible)
            {
                // we're in the editor, hide the visualiser
                AIVisualiser.SetVisibility(false);
            }
            else
            {
                // Visibility is pushed to AIVisualiser before every render, so it follows Visible
                // without waiting for a toggle event.
                if (Visible)
                {
                    AIVisualiser.SetVisibility(true);
                }
                else
                {
                    AIVisualiser.SetVisibility(false);
                }
            }
        }

        //----------------------------------------------------------------------
        // SetVisibility()
        // Sets whether or not the visualiser is visible.
        // <param name="value">Boolean value to set this AIVisualiser to.</param>
        //
        protected override void SetVisibility(bool value)
        {
            // show or hide the visulaiser
            if (value)
            {
                // Showing attaches the overlay to the stage at Alignment and binds it to this
                // component's World.
                AIVisualiser.AddTo(SwfComponent.Stage, Alignment);
                AIVisualiser.SetWorld(World);
            }
            else
            {
                AIVisualiser.Remove();
            }
        }
    }
}
