using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;
using Ixtarex.Util;

namespace SharedComponents.UserInterface.Diagnostics.Stats
{
    /// <summary>
    /// Registered as a component under the path "Debug/Stats".
    /// </summary>
    [Component("Debug/Stats", false)]
    public class StatsComponent : DebugComponent, IFastAccess
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsComponent()
        {
            // Created once here. The field is readonly, so Alignment and FontSize can forward to
            // it at any time and never see a replaced overlay.
            _stats = new Stats();
        }

        /// <summary>
        /// Toggles stats between categories when pressed.
        /// </summary>
        public Key ToggleCategoryKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _toggleCategoryKey = value; }
        }

        /// <summary>
        /// Toggles stats between categories when tapped on a screen in the specified sequence.
        /// </summary>
        public string ToggleCategorySequence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _toggleCategorySequence = value; }
        }

        /// <summary>
        /// Category name of logs that are to be displayed. All categories are displayed by default.
        /// </summary>
        public string Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _category = value; }
        }

        /// <summary>
        /// Alignment and FontSize are kept on this object rather than in fields of the component,
        /// so the overlay holds the only copy of those values.
        /// </summary>
        private readonly Stats _stats;
        private Key _toggleCategoryKey;
        private string _toggleCategorySequence;
        /// <summary>
        /// Null means no filter, so every category is shown. ToggleCategory cycles through the
        /// categories and back to null.
        /// </summary>
        private string _category;
        private bool _showFramesPerSecond;
        private bool _showDrawCalls;
        private bool _showTriangles;
        private int _minimumFramesPerSecond;

        /// <summary>
        /// Toggles between categories of logs. Cycles between all available categories and null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToggleCategory()
        {
        }

        /// <summary>
        /// Displays framerate of the device.
        /// </summary>
        public bool ShowFramesPerSecond
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _showFramesPerSecond = value; }
        }

        /// <summary>
        /// Displays drawcalls from <see cref="StatsLogger"/>, with id = "DrawCalls"
        /// </summary>
        public bool ShowDrawCalls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _showDrawCalls = value; }
        }

        /// <summary>
        /// Displays traingles from <see cref="StatsLogger"/>, with id = "Triangles"
        /// </summary>
        public bool ShowTriangles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _showTriangles = value; }
        }

        /// <summary>
        /// Minimum framerate that device will operate on during this testing session.
        /// </summary>
        public int MinimumFramesPerSecond
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _minimumFramesPerSecond = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
        }

        /// <summary>
        /// Determines alignment of <see cref="Stats"/> object in a <see cref="SWFComponent"/>.
        /// </summary>
        public Stats.Position Alignment
        {
            // Forwards to Stats.Align, which re-aligns the overlay at once on every set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _stats.Align = value; }
        }

        /// <summary>
        /// Font size of <see cref="Stats"/> object in a <see cref="SWFComponent"/>.
        /// </summary>
        public int FontSize
        {
            // Forwards to the overlay's text field. The component keeps no copy of the size.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _stats.FontSize = value; }
        }

        /// <summary>
        /// Hiding and showing both assign the same Stats instance created in the constructor, so
        /// toggling visibility never recreates the overlay or loses its settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetVisibility(bool value)
        {
            base.SetVisibility(value);

            //As Stats component is not a swf, we need to attach it to one for display and update.

            mCollection = _stats;
        }

        #region Token Handling for Fast Setters/Getters

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

        #endregion
    }
}
