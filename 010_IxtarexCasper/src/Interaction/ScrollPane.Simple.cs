using Ixtarex.Engine.UI.Flash.Display;

namespace Ixtarex.Casper.Interaction
{
    /// <summary>
    /// Members the simplified scroll panes (006 Controls/SimplifiedScrolls) use: the content clip as their scroll
    /// container, the vertical content offset, and a call that tells listeners the content moved.
    /// </summary>
    public partial class ScrollPane
    {
        public bool pinMaxY;
        public float acceleration;
        public float maxAcceleration;

        /// <summary>Raised by SyncSlider when the content was moved outside a drag.</summary>
        public event ScrollPaneEventHandler ContentChanged;

        /// <summary>True once the content has been placed in the pane (on being added to the stage).</summary>
        public bool Initialized => _content != null && _content.Parent == this;

        public DisplayObject ScrollContainer => _content;

        public bool ScrollHorizontal
        {
            get { return HorizontalScroll; }
            set { HorizontalScroll = value; }
        }

        /// <summary>How far the content is scrolled down: 0 at the top, growing as the content moves up.</summary>
        public float ContentY
        {
            get { return _content == null ? 0 : -_content.Y; }
            set { if (_content != null) _content.Y = -value; }
        }

        /// <summary>Places one of the pane's clips at the given x.</summary>
        public void SetContentPane(MovieClip clip, float x)
        {
            if (clip != null)
                clip.X = x;
        }

        public void SyncSlider()
        {
            ContentChanged?.Invoke(this);
        }
    }
}
