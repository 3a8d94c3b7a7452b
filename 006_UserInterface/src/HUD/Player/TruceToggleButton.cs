/*
 * Gives a clip button a scale pop on state changes. Normal, selected and disabled jump to 1.2 and
 * shrink back to 1. Pressed grows toward 1.2, and any other state name is ignored.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Interaction;

namespace UserInterface.Hud.Player
{
    public class TruceToggleButton : ClipButton, IFastAccess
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
                        base.ScaleX = 1.2f;
                        base.ScaleY = 1.2f;
                        // ScaleY was just set to 1.2, so this works out to 0.2 / 0.2 / 2 * 1000 =
                        // 500 ms.
                        Tween.To(this, (uint)Math.Max(0f, (base.ScaleY - 1f) / 0.2f / 2f * 1000f), new Tween.Args
                        {
                            ScaleX = 1f,
                            ScaleY = 1f
                        });
                        break;
                    case "pressed":
                        // The duration follows the remaining growth: from 1.0 it is 100 ms, from
                        // 1.1 it is 50 ms, and at 1.2 Math.Max keeps it at 0.
                        Tween.To(this, (uint)Math.Max(0f, (1.2f - base.ScaleY) / 0.2f / 10f * 1000f), new Tween.Args
                        {
                            ScaleX = 1.2f,
                            ScaleY = 1.2f
                        });
                        break;
                }
            }
        }

        public TruceToggleButton() : base((uint)60)
        {
        }
    }
}
