/*
 * A scroll pane with the same vertical-only setup as InvisibleScroll, plus tip selection over
 * BoosterDetailCard children. Init runs afterUpdated once and installs it as the Updated callback,
 * and UpdateOnResize reruns it. SelectTip clears the selection, then finds the first card whose
 * bounds contain the bounds of the mask. It raises TipSelected with the given value and marks that
 * card Selected.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using UserInterface.Tools.Cheats;


namespace UserInterface.Controls.SimplifiedScrolls
{
    public partial class ScrollSimplePane : Ixtarex.Casper.Interaction.ScrollPane, IFastAccess
    {
        public MovieClip contentMask;
        bool _isStickedToBottom;
        float _angleModifier;

        public delegate void TipSelectedDelegate(float value);

        internal float contentStartX;
        internal float contentStartY;

        TipSelectedDelegate _tipSelected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectTip(float value)
        {
            ClearSelection();

            foreach (var child in _scrollContainer.GetChildren<BoosterDetailCard>())
            {
                if (child == null)
                {
                    continue;
                }

                // The bounds of the mask and of each card are both offset into the scroller's
                // coordinate space before they are compared. The first card whose bounds contain
                // the mask's bounds wins. When no card matches, TipSelected is not raised and no
                // card is set to Selected.
                ScrollBounds clipBounds = contentMask.Bounds;
                var adjustedBounds = clipBounds.Offset(_scrollContainer.CoordinateSpace.TransformBy(_scroller.CoordinateSpace));

                var itemBounds = child.Bounds.Offset(_scrollContainer.CoordinateSpace.TransformBy(_scroller.CoordinateSpace));
                if (itemBounds.Contains(adjustedBounds))
                {
                    if (null != _tipSelected)
                        _tipSelected(value);

                    child.SetState(BoosterCardState.Selected);
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Init(bool stickToBottom = false, float angleModifier = 0)
        {
            _isStickedToBottom = stickToBottom;
            this._angleModifier = angleModifier;

            afterUpdated();
            this.Updated = afterUpdated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateOnResize()
        {
            if (!this.Initialized)
                return;

            afterUpdated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void afterUpdated()
        {
            if (!this.Initialized)
                return;

            SetContentPane(this.ScrollContainer as MovieClip, contentStartX);
            SetContentPane(this.contentMask as MovieClip, contentStartX);

            ScrollHorizontal = false;

            acceleration = 1000;

            pinMaxY = true;
            acceleration = maxAcceleration = 1000;

            // Same clamp as in InvisibleScroll: ContentY is raised just enough that ContentY +
            // Height reaches contentStartY.
            if (contentStartY > ContentY + Height)
            {
                ContentY = contentStartY - Height;
            }

        }

        /// <summary>
        /// Handlers are stored in the _tipSelected delegate. SelectTip invokes it only when it is
        /// not null.
        /// </summary>
        public event TipSelectedDelegate TipSelected {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _tipSelected += value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _tipSelected -= value; }
        }
    }
}
