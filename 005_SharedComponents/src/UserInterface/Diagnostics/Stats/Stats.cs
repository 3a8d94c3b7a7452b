using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Logs;
using Ixtarex.Util;
using Color = Ixtarex.Engine.Color32;

namespace SharedComponents.UserInterface.Diagnostics.Stats
{
    /// <summary>
    /// The on-screen overlay: a movie clip with a text field and a background clip, placed in one
    /// corner of the viewport.
    /// </summary>
    public class Stats : MovieClip, IFastAccess
    {
        #region Nested types

        /// <summary>
        /// The four screen corners the overlay can be placed in. The constructor defaults to
        /// TopLeft.
        /// </summary>
        public enum Position
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        #endregion // Nested types

        /// <summary>
        /// Attaches <see cref="Stats"/> object to a <see cref="SWFComponent"/>. <see cref="Stats.Position"/> enum can specify alignment. 
        /// <see cref="Key"/> and <see cref="string"/> can specify a sequence for toggling between categories.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AttachTo(SWFComponent swfComponent, Position? align = null, Key? toggleKey = null, string tapSequence = null)
        {
        }

        /// <summary>
        /// Aligns <see cref="Stats"/> object on the screen. For best results, do it after loading a swf in a <see cref="SWFComponent"/>.
        /// </summary>
        public Position Align
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored before AlignToViewport runs. Every set re-aligns, even when the corner
                // has not changed.
                _align = value;
                AlignToViewport();
            }
        }

        /// <summary>
        /// Sets font size of <see cref="Stats"/> object.
        /// </summary>
        public int FontSize
        {
            // _textField is readonly, so only the constructor can create it. This setter depends
            // on that having happened first.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _textField.FontSize = value; }
        }

        private readonly Textfield _textField;
        private readonly MovieClip _bg;
        private StatsLogger _defaultLogger;
        private Position _align;

        /// <summary>
        /// With no argument the overlay starts in the top-left corner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stats(Position align = Position.TopLeft)
        {
        }

        /// <summary>
        /// Logs a message. Keep in mind that while you can update any log at will, newly added logs will appear when <see cref="Stats"/> are updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string text, string id, int? priority = null)
        {
        }

        /// <summary>
        /// Syncs stats object with global <see cref="StatsLogger"/> and selects category of logs that are to be displayed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Sync(string category, StatsLogger logger)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Update()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlignToViewport()
        {
        }

        /// <summary>
        /// Both parameters are optional, so this can be hooked to a display-list event or called
        /// directly with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BringToFront(DisplayObjectContainer sender = null, DisplayListEventArgs eventargs = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddedToStage(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemovedFromStage(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStageResize(object sender, EventArgs e)
        {
        }

        #region Token Handling for Fast Setters/Getters

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

        #endregion
    }
}
