/*
 * A button that grows to 1.2 scale when pressed. On entering normal, selected or disabled, it
 * snaps to 1.2 and eases back to 1. Any other state is ignored.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Interaction;
using System;

namespace UserInterface.Shared.Hud
{
	[ImplementsFastAccess(typeof(ClipButton))]
	public class ControlToggleButton : ClipButton
	{
		public override string State
		{
			set
			{
				switch (value)
				{
					case "normal":
					case "selected":
					case "disabled":
						base.State = value;
						ScaleX = ScaleY = 1.2f;
						// The duration comes from the scale gap: (1.2 - 1) / 0.2 / 2 gives about
						// 500 ms.
						Tween.To(this, (uint) (Math.Max(0, (ScaleY - 1) / 0.2f / 2) * 1000), new Tween.Args {ScaleX = 1, ScaleY = 1});
						break;
					case "pressed":
						Tween.To(this, (uint) (Math.Max(0, (1.2f - ScaleY) / 0.2f / 10) * 1000), new Tween.Args {ScaleX = 1.2f, ScaleY = 1.2f});
						break;
				}
			}
		}

		public ControlToggleButton() : base(60)
		{
		}
	}
}
