/*
 * Links an optional Scroller bar to a ScrollSimplePane inside a movie clip container. Init must
 * run after the scroller and pane fields are set, because setupScroll wires events only for the
 * ones present. Arrow clicks move the pane content, changes to the pane content move the slider,
 * and moving the slider scrolls the pane. Dispose unhooks these events and disposes the pane and
 * the scroller. Setting Height resizes the pane and resets its content Y to -10.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Common;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
using UserInterface.HUD;
using UserInterface.Menus;
using UserInterface.Menus.Events;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Tools;
using UserInterface.Tools.Cheats;
using static UserInterface.Tools.Timer;


namespace UserInterface.Controls.SimplifiedScrolls
{
    public class ScrollSimpleContainer : MovieClipContainer, IFastAccess
    {
        float _angleModifier;

        public Scroller scroller;
        public ScrollSimplePane pane;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(float angleModifier = 0)
        {
            this._angleModifier = angleModifier;
            initReferences();
            setupScroll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initReferences()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupScroll() {

            if (scroller != null) {
                scroller.Scroll += ScrollByArrow;
                scroller.Init();
            }
            
            if (pane != null)
            {
                pane.Init(angleModifier:_angleModifier);
                pane.ContentChanged += SyncSlider;

                if (scroller != null) {
                    scroller.callbackMenuScrollerBar += SyncPane;
                    // Runs an initial sync so the slider matches the pane before any input
                    // arrives.
                    SyncSlider(pane);
                }               
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollByArrow(object value) {
            // Arrow scrolling first puts the scroller into Ignore mode, then shifts the content Y
            // by value. The value must be a boxed float, because unboxing a boxed int or double to
            // float throws InvalidCastException.
            scroller.ChangeMode(AutoMode.Ignore);
            pane.ScrollTo(pane.Content.Y + (float)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Scroll(float offset) {
            if (pane != null)
                pane.AddScrollOffset(offset, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncSlider(Ixtarex.Casper.Interaction.ScrollPane scrollpane = null) {

            if (scroller != null)
            {
                // Pane to slider direction. SyncPane below handles the reverse direction.
                scroller.ScrollByRatio(pane.VerticalRatio, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncPane(Ixtarex.Casper.Interaction.ScrollBar scrollBar = null) {

            if (pane != null && scroller != null) {

                // Maps the slider ratio to a content offset: Y = -(ratio * (ContentHeight -
                // Height)). With ContentHeight 1000 and Height 400, a ratio of 0 gives 0, 0.5
                // gives -300 and 1 gives -600.
                float height = pane.ContentHeight;
                pane.ScrollTo(-(scroller.Ratio * (height - pane.Height)));

            }            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateScrollbarVisibility() {
            // The scroller is disabled and hidden while it is transitioning, or when the content
            // fits inside the pane. For example, ContentHeight 300 in a pane of Height 400 hides
            // it. When a scroller exists, pane is read without a null check.
            if (scroller == null) return;

            scroller.isDisabled = scroller.transitioning || pane.ContentHeight <= pane.Height;
            scroller.Visible = !scroller.isDisabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose() {

            if (scroller != null)
            {
                scroller.Scroll -= ScrollByArrow;
                scroller.callbackMenuScrollerBar -= SyncPane;
            }
            if (pane != null)
            {
                // The content clip is taken off its parent before the ContentChanged handler is
                // removed and the pane is disposed.
                var contentPane = pane.ScrollContainer as ScrollSimpleContent;
                contentPane.RemoveFromParent();
                pane.ContentChanged -= SyncSlider;
                pane.Dispose();
                pane = null;
            }
            if (scroller != null)
            {
                scroller.Dispose();
                scroller = null;
            }

            base.Dispose();
        }

	    public override float Height {
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// Sets the base height first, then the pane height, then calls UpdateOnResize so
				// the pane re-clamps with the new height. Only after that does ScrollTo set
				// content Y to -10 and sync the slider.
				base.Height = value;

			    if (pane != null) {
                    pane.Height = value;
                    pane.UpdateOnResize();
			        pane.ScrollTo(-10);
			    }
			}
	    }
	}
}
