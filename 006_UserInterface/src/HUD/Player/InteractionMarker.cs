/*
 * A marker that ignores the mouse and shows an icon, an optional localized name, and a two-part
 * sweep made by rotating two masks, then hides itself. Start resets the masks, shows the parts and
 * rotates the right mask 180 degrees over half the duration. That tween's completion rotates the
 * left mask over the other half, and its completion hides everything. Both tweens pass this as
 * their final argument, the same object that Start and Cancel give to Tween.KillTweensOf.
 */
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;

namespace UserInterface.Hud.Player
{
    public class InteractionMarker : MovieClip
    {
        public MovieClip rightMask;
        public MovieClip leftMask;
        public MovieClip right;
        public MovieClip left;
        public MovieClip icon;
        public Textfield itemName;
        readonly TextBox _itemName;

        /// <summary>
        /// Captured once in the constructor, so every Start restarts the sweep from the same angle
        /// instead of adding 180 degrees to the previous run.
        /// </summary>
        readonly float _rightMaskStartingRotation;
        readonly float _leftMaskStartingRotation;

        public InteractionMarker()
        {
            MouseChildren = MouseEnabled = false;

            _itemName = new TextBox(itemName);
            _leftMaskStartingRotation = leftMask.RotationZ;
            _rightMaskStartingRotation = rightMask.RotationZ;

            icon.GotoAndStop("Chest");
            Hide();
        }

         public void Start(uint duration, string iconId, string stringId, int damageRating, int rangeRating, int movementRating)
         {
            Tween.KillTweensOf(this);
            icon.GotoAndStop(iconId);

             // A null or empty string id hides the name and skips the localization lookup.
             _itemName.Visible = !string.IsNullOrEmpty(stringId);

             if (_itemName.Visible)
             {
                 _itemName.Text = (string)new LocId(stringId).GetLocalizedString();
             }
             
            leftMask.RotationZ = _leftMaskStartingRotation;
            rightMask.RotationZ = _rightMaskStartingRotation;

            right.Visible = true;
            left.Visible = true;
            icon.Visible = true;

            AnimateFirstHalf(duration);
         }

        public void Cancel()
        {
            Tween.KillTweensOf(this);

            // Icon visibility serves as the shown flag, so Hide runs only while the marker is on
            // screen.
            if (icon.Visible) {
                Hide();
            }
        }

        void AnimateFirstHalf(uint duration)
         {
             // Uses uint integer division: a duration of 1001 gives two 500 ms halves.
             Tween.To(rightMask, duration / 2, new Tween.Args {RotationZ = _rightMaskStartingRotation + 180, Ease = Ixtarex.Casper.Animation.Easing.Linear.EaseNone, OnComplete = AnimateSecondHalf, OnCompleteParam = duration }, this);
         }

         void AnimateSecondHalf(Tween tween, object param)
         {
             // Unboxes the duration handed over through OnCompleteParam, so the cast must stay
             // uint.
             uint duration = (uint)param;
             Tween.To(leftMask, duration / 2, new Tween.Args {RotationZ = _leftMaskStartingRotation + 180, Ease = Ixtarex.Casper.Animation.Easing.Linear.EaseNone, OnComplete = Hide }, this);
         }

         /// <summary>
         /// The optional parameters let this method be called directly and also serve as a tween
         /// OnComplete callback.
         /// </summary>
         void Hide(Tween tween = null, object param = null)
         {
             right.Visible = false;
             left.Visible = false;
             icon.Visible = false;
             _itemName.Visible = false;
         }
    }
}
