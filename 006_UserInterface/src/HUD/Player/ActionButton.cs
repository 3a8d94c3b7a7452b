/*
 * A HUD action button built on ClipButton that shows an icon, grows and plays a press animation
 * when pressed or selected, and shrinks back to normal size otherwise. The State setter drives
 * this behaviour. The cooldown, charge, discharge, change and "disabled" states clear a private
 * flag so that Enabled reports false, and "normal" sets the flag again. Each scale tween's
 * duration is proportional to how far ScaleY still has to travel.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.UserInterface.Utils;
using System;
using BridgeTypes;

namespace UserInterface.Hud.Player
{
    public class ActionButton : ClipButton
    {
        public MovieClip background;
        public MovieClip icon;
        public MovieClip pressAnimation;

        public GameAction Action { get; set; }
        bool _enabled = true;

        public const string StateCooldown = "cooldown";
        public const string StateDischarge = "discharge";
        public const string StateCharge = "charge";
        public const string StateChange = "change";

        public ActionButton() : base(60)
        {
            ClipsContainer = this;
            icon.Stop();
            pressAnimation.Stop();
            MovieClipUtils.AddStops(pressAnimation);
            // Defines a 140 by 140 hit area centred on the button's origin.
            HitRect = new Rectangle(-70, -70, 140, 140);
        }

        public void SetIcon(string value)
        {
            icon.GotoAndStop(value);
        }

        /// <summary>
        /// True only when the base reports enabled and the last state set was not a blocking one.
        /// </summary>
        public override bool Enabled => base.Enabled && _enabled;

        public override string State
        {
            set
            {
                base.State = value;
                MouseEnabled = true;
                switch (value)
                {
                    case StateCooldown:
                    case StateCharge:
                    case StateDischarge:
                    case StateChange:
                    case "disabled":
                        _enabled = false;
                        // Shrinking takes 500 ms per 0.1 of scale: from 1.2 this gives (0.2 / 0.2
                        // / 2) * 1000 = 500 ms. At a scale of 1 or less, Math.Max clamps the
                        // duration to 0.
                        Tween.To(this, (uint)Math.Max(0f, (ScaleY - 1f) / 0.2f / 2 * 1000), new Tween.Args { ScaleX = 1, ScaleY = 1 });
                        break;
                    case "normal":
                        _enabled = true;
                        Tween.To(this, (uint)Math.Max(0f, (ScaleY - 1f) / 0.2f / 2 * 1000), new Tween.Args { ScaleX = 1, ScaleY = 1 });
                        break;
                    case "pressed":
                    case "selected":
                        // Growing is five times faster than shrinking: from 1.0 this gives (0.2 /
                        // 0.2 / 10) * 1000 = 100 ms.
                        Tween.To(this, (uint)Math.Max(0f, (1.2f - ScaleY) / 0.2f / 10 * 1000), new Tween.Args { ScaleX = 1.2f, ScaleY = 1.2f });
                        pressAnimation.GotoAndPlay("anim_start");
                        break;
                }
            }
        }
    }
}
