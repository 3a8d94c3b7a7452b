/*
 * Stretches two background images to fit the stage. When added, it looks up the child Sprite named
 * "background" and the child Image named "background1", sizes them at once, and sizes them again
 * on every stage resize. When removed, it unsubscribes from the resize event and drops both
 * references.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using Ixtarex.Engine.Render;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Events;
using Games.BBA;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;
using Ixtarex.Engine.Events;

namespace UserInterface.Controls {
	[Replaceable]
	public class Background : UIContainer, IFastAccess {
		Sprite _bg;
		Image background1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Background() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnAdded() {
			_bg = GetChild<Sprite> ("background") as Sprite;
			background1 = GetChild<Image>("background1");
			Stage.StageResized += OnStageResize;
			UpdateScale();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRemoved() {
			Stage.StageResized -= OnStageResize;
			_bg = null;
			background1 = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateScale() {
			// Either child may be missing and is then skipped. The sprite fills the whole stage in
			// both directions, while background1 keeps the fixed standard width and only follows
			// the stage height.
			if (_bg != null) {
				_bg.Width = UIStage.StageWidth;
				_bg.Height = UIStage.StageHeight;
			}

			if (background1 != null)
			{
				background1.Width = UIReference.StandardWidth;
				background1.Height = UIStage.StageHeight;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStageResize(object sender, EventArgs e) {
			UpdateScale();
		}
	}
}
