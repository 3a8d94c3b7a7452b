/*
 * Sets up an engine scroll pane for vertical-only scrolling. InitScroll runs the setup once and
 * installs afterUpdated as the pane's Updated callback, and UpdateOnResize calls it again. The
 * setup realigns the content and the mask at contentStartX, fixes acceleration at 1000 and keeps
 * the visible window from passing contentStartY. Dispose hides and detaches the content children
 * before the base pane is disposed.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using UserInterface.Tools.Cheats;


namespace UserInterface.Controls.SimplifiedScrolls
{
	public class InvisibleScroll : Ixtarex.Casper.Interaction.ScrollPane, IFastAccess
    {
        public MovieClip contentMask;
		bool _isStuckToBottom;
		float _angleModifier;
		internal float contentStartX;
		internal float contentStartY;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitScroll(bool stickToBottom = false, float angleModifier = 0)
        {
			_isStuckToBottom = stickToBottom;
			this._angleModifier = angleModifier;

			afterUpdated();
            this.Updated = afterUpdated;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void UpdateOnResize()
        {
            if (!this.Initialized)
                return;

            afterUpdated(this);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void afterUpdated(Ixtarex.Casper.Interaction.ScrollPane pane = null)
        {
            if (!this.Initialized)
                return;

            SetContentPane(this.ScrollContainer as MovieClip, contentStartX);
            SetContentPane(this.contentMask as MovieClip, contentStartX);

            ScrollHorizontal = false;

            acceleration = 1000;

            pinMaxY = true;
            acceleration = maxAcceleration = 1000;        

            // Keeps the bottom of the view from passing contentStartY. With contentStartY 500,
            // ContentY 0 and Height 300, the test 500 > 300 holds, so ContentY becomes 200 and
            // ContentY + Height equals 500.
            if (contentStartY > ContentY + Height)
            {
                ContentY = contentStartY - Height;
            }

        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ScrollTo(float value) {
			// Moves the content Y directly, then SyncSlider brings the slider back in line with
			// the new offset.
			_content.Y = value;
			SyncSlider();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() {
            if (ScrollContainer != null)
            {
                var scrollContainer = ScrollContainer as ScrollSimpleContent;

                if (null != scrollContainer)
                    for (int i = scrollContainer.NumChildren - 1; i >= 0; --i)
                    {
                        var cl = scrollContainer.GetChildAt(i);
                        cl.Visible = false;
                        scrollContainer.RemoveChildAt(i);

                    }
            }

			base.Dispose();
		}	
	}
}
