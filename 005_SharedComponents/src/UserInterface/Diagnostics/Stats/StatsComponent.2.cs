/*
 * A debug component that shows or hides the shared Stats overlay on the stage of its own SWF
 * component. Its display options forward to Stats.Instance, so every StatsComponent reads and
 * writes the same settings. The base DebugComponent's toggle key and tap sequence switch
 * visibility through SetVisibility. A separate key and sequence cycle the overlay's category
 * before falling back to the base checks.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Animation;

namespace SharedComponents.UserInterface.Diagnostics.Stats
{
    [Ixtarex.Engine.Component("Debug/Stats", dependency: false)]
    public class StatsComponent : DebugComponent
    {
        public string Category { get => Stats.Instance.Category;
            set =>      Stats.Instance.Category = value; }
        public Key ToggleCategoryKey { get; set; } = Key.F;
        public string ToggleCategorySequence { get; set; } = "1153";
        /// <summary>
        /// Kept on the component and applied only when the overlay is added, so changing it while
        /// visible has no effect until the overlay is shown again.
        /// </summary>
        public Stats.Position Alignment { get; set; } = Stats.Position.TopLeft;

        // The overlay is shared, so these options forward to it.
        public bool ShowFramesPerSecond { get => Stats.Instance.ShowFramesPerSecond; set => Stats.Instance.ShowFramesPerSecond = value; }
        public bool ShowDrawCalls { get => Stats.Instance.ShowDrawCalls; set => Stats.Instance.ShowDrawCalls = value; }
        public bool ShowTriangles { get => Stats.Instance.ShowTriangles; set => Stats.Instance.ShowTriangles = value; }
        public int MinimumFramesPerSecond { get => Stats.Instance.MinimumFramesPerSecond; set => Stats.Instance.MinimumFramesPerSecond = value; }
        public int FontSize { get => Stats.Instance.FontSize; set => Stats.Instance.FontSize = value; }

        /// <summary>
        /// Toggles between categories of logs: every category, then back to all.
        /// </summary>
        public void ToggleCategory()
        {
            Stats.Instance.ToggleCategory();
        }

        /// <summary>
        /// Sets the key and sequence that toggle visibility; these are separate from the ones that
        /// cycle the category.
        /// </summary>
        public StatsComponent()
        {
            ToggleKey = Key.C;
            ToggleTapSequence = "3511";
        }

        /// <summary>
        /// Detaches only if the overlay sits on this component's stage.
        /// </summary>
        public override void OnStop()
        {
            Stats.RemoveFrom(SwfComponent);
            base.OnStop();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                Stats.AddTo(SwfComponent, Alignment);
            }
            else
            {
                Stats.RemoveFrom(SwfComponent);
            }
        }

        /// <summary>
        /// The category sequence is checked first; returning true marks the input as handled.
        /// </summary>
        protected override bool CheckSequence()
        {
            if (CheckAgainstSequence(ToggleCategorySequence))
            {
                Stats.Instance.ToggleCategory();
                return true;
            }

            return base.CheckSequence();
        }

        /// <summary>
        /// The category key takes precedence over the base key handling.
        /// </summary>
        protected override bool CheckKey(Key key)
        {
            if (key == ToggleCategoryKey)
            {
                Stats.Instance.ToggleCategory();
                return true;
            }        
            
            return base.CheckKey(key);
        }
    }
}
