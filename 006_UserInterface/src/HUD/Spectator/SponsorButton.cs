/*
 * A button that plays a scale pop on state changes. It starts stopped on its current frame.
 * Pressing grows it to 1.2. The normal, selected and disabled states jump to 1.2 and tween back to
 * 1. Selected picks the "down" or "up" frame and moves the hit area.
 */
using Math = System.Math;

using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Hud.Spectator
{
    public class SponsorButton : Button
    {
        public SponsorButton() : base()
        {
            Stop();
        }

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
                        ScaleX = 1.2f;
                        ScaleY = 1.2f;

                        // ScaleY was just set to 1.2, so this duration is always (0.2/0.2/2)·1000
                        // = 500 ms.
                        Tween.To(this, (uint)(Math.Max(0, (ScaleY - 1) / .2f / 2 * 1000)), new Tween.Args
                        {
                            ScaleX = 1,
                            ScaleY = 1
                        });
                        break;

                    case "pressed":
                        // The time scales with the remaining growth: from 1 it is 100 ms, from 1.1
                        // it is 50 ms. Max keeps it at zero when the scale is already 1.2 or more.
                        Tween.To(this, (uint)(Math.Max(0, (1.2f - ScaleY) / .2f / 10 * 1000)), new Tween.Args
                        {
                            ScaleX = 1.2f,
                            ScaleY = 1.2f
                        });
                        break;
                }
            }
        }

        public override bool Selected
        {
            set
            {
                base.Selected = value;
                // The 100×100 hit area's top moves from -40 to -90 when selected, 50 units higher.
                HitRect = new Rectangle(-50, value ? -90 : -40, 100, 100);
                GotoAndStop(value ? "down" : "up");
            }
        }
    }
}
