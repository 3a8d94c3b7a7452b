using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Controls.SimplifiedScrolls
{
    /// <summary>What ScrollSimplePane's callers use beside its own members: its cards, scrolling by offset and ratio.</summary>
    public partial class ScrollSimplePane
    {
        DisplayObjectContainer _scrollContainer => ScrollContainer as DisplayObjectContainer;

        DisplayObject _scroller => this;

        /// <summary>The content's height, 0 before any content is set.</summary>
        public float ContentHeight => _content == null ? 0 : _content.Height;

        /// <summary>How far down the content is scrolled, 0 at the top and 1 at the bottom.</summary>
        public float VerticalRatio => ContentHeight <= Height ? 0 : ContentY / (ContentHeight - Height);

        void afterUpdated(ScrollPane pane) => afterUpdated();

        void ClearSelection()
        {
            if (_scrollContainer == null)
                return;
            foreach (var card in _scrollContainer.GetChildren<BoosterDetailCard>())
                card.SetState(BoosterCardState.Normal);
        }

        /// <summary>Moves the content to the given y at once and tells listeners.</summary>
        public void ScrollTo(float value)
        {
            if (_content == null)
                return;
            _content.Y = value;
            SyncSlider();
        }

        public void AddScrollOffset(float offsetY, float offsetX)
        {
            if (_content == null)
                return;
            if (ScrollHorizontal)
                _content.X += offsetX;
            ScrollTo(_content.Y + offsetY);
        }
    }
}
