/*
 * One entry of a scrolling pitch list. SetData passes the same PitchData to a main icon and info
 * pair, and to a second pair kept at the saved position. ChangeByOffset moves the main pair by a
 * scroll offset from a fixed baseline of 133, shows the saved pair only at the baseline, hides
 * parts whose y leaves fixed bands, and fades the text by distance. Width reports the icon ring's
 * on-screen width minus 2.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.Meta;
using Ixtarex.Engine.UI.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Pitching
{
    /// <summary>
    /// Displays a Pitch Icon in the Pitch selector
    /// </summary>
    public partial class PitchSelectorListElement : MovieClip, Ixtarex.Engine.UI.Controls.List.IListDataHandler, IFastAccess
    {
        public PitchIcon pitchIcon;
        public PitchInfo pitchInfo;
        public PitchIcon pitchIconSavedPosition;
        public PitchInfo pitchInfoSavedPosition;
        public Textfield staminaCount;
        public readonly float pitchIconYposition = 133;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchSelectorListElement()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(object data)
        {
            // Anything other than PitchData, including null, throws InvalidCastException.
            if (data is PitchData)
            {
                PitchData pitchData = (PitchData)data;
                // A DataId of UInt32.MaxValue resets this element's transform before the data is
                // applied.
                if (pitchData.DataId == UInt32.MaxValue)
                    this.gameObject.ResetTransform();
                this.pitchIcon.SetData(pitchData);
                this.pitchInfo.SetData(pitchData);
                this.pitchIconSavedPosition.SetData(pitchData);
                this.pitchInfoSavedPosition.SetData(pitchData);
                this.UpdateComponents();
            }
            else
                throw new InvalidCastException("PitchSelectorListElement must receive a PitchData data");
        }

        /// <summary>
        /// Abs keeps the width positive for a mirrored ring: width 100 at scaleX -0.5 gives 50,
        /// minus 2 gives 48.
        /// </summary>
        public override float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Math.Abs(this.pitchIcon.ring.width * this.pitchIcon.ring.scaleX) - 2; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeByOffset(float amount)
        {
            // Skips the whole update when the icon already sits at this offset and is shown; the
            // test uses exact float equality.
            if (this.pitchIcon.y == this.pitchIconYposition + amount && this.pitchIcon.visible)
            {
                return;
            }

            this.pitchIcon.y = this.pitchIconYposition + amount;
            // The info follows the icon, placed at the baseline plus the same offset.
            this.pitchInfo.y = this.pitchIconYposition + amount;

            //Handle saved position visibility
            float distanceFromDesiredpivotpoint = Math.Abs(this.pitchIcon.y - this.pitchIconYposition);
            // The saved pair shows only when the icon is within 1e-4 of the baseline, that is,
            // when the offset is about 0.
            this.pitchIconSavedPosition.visible = distanceFromDesiredpivotpoint < 1e-4f;
            this.pitchInfoSavedPosition.visible = distanceFromDesiredpivotpoint < 1e-4f;

            //Make pitch Icon and Texts visible only if they are with their center inside the list's area
            bool iconVisibility = this.pitchIcon.y >= -128 + 100
                                && this.pitchIcon.y <= 68 + 66;
            // The icon band is y from -28 to 134, so offsets from -161 to 1 keep the icon shown;
            // the saved icon also needs this.
            this.pitchIcon.visible = iconVisibility;
            this.pitchIconSavedPosition.visible &= iconVisibility;

            bool infoVisibility = this.pitchInfo.y >= -128 + 120 + 50
                                && this.pitchInfo.y <= 68 + 130 + 50;
            // The info band is y from 42 to 248, so offsets from -91 to 115 keep the info shown;
            // the saved info also needs this.
            this.pitchInfo.visible = infoVisibility;
            this.pitchInfoSavedPosition.visible &= infoVisibility;


            //Apply fading effect
            float fadeStrength = 1.4f;
            // At the baseline, the scrolled pair is the main one and the saved info is secondary;
            // off the baseline, the roles swap.
            PitchIcon mainPitchIcon = ((distanceFromDesiredpivotpoint < 1e-4f) ? this.pitchIcon : this.pitchIconSavedPosition);

            PitchInfo mainPitchInfo = ((distanceFromDesiredpivotpoint < 1e-4f) ? this.pitchInfo : this.pitchInfoSavedPosition);
            PitchInfo secondaryPitchInfo = ((distanceFromDesiredpivotpoint < 1e-4f) ? this.pitchInfoSavedPosition : this.pitchInfo);


            // The main icon's alpha is 1.4, above 1, and its stamina text follows it.
            mainPitchIcon.alpha = fadeStrength * 1.0f;
            mainPitchIcon.staminaCount.alpha = mainPitchIcon.alpha;

            mainPitchInfo.pitchName.alpha = 1.0f;

            mainPitchInfo.pitchSpeed.alpha = 1.0f;
            mainPitchInfo.pitchName.alpha = mainPitchInfo.pitchSpeed.alpha;


            float margin = 90;
            float shortListSize = 210;

            // shortListSize / 2 - margin is 15, so this applies to offsets below 15 while the icon
            // is shown: alpha = 0.65 - offset / 15 * 0.65. For example, 0 gives 0.65, 7.5 gives
            // 0.325 and -15 gives 1.3.
            if ((this.pitchIcon.y - this.pitchIconYposition) < (shortListSize / 2 - margin) &&
                this.pitchIcon.y == this.pitchIconYposition + amount && this.pitchIcon.visible)
            {
                this.pitchInfo.pitchName.alpha = 0.65f - ((this.pitchIcon.y - this.pitchIconYposition) / (shortListSize / 2 - margin)) * 0.65f;

                this.pitchInfo.alpha = 0.65f - ((this.pitchIcon.y - this.pitchIconYposition) / (shortListSize / 2 - margin)) * 0.65f;
            }

            Point center = new Point(0, this.pitchIconYposition / 2);

            // The info's point 50 above its y goes through gameObject.TransformPoint and is
            // compared with a centre at y 66.5, half the baseline.
            Point pitchInfoPoint = MovieClip.Reinterpret(this.gameObject.TransformPoint(new Point(0, this.pitchInfo.y - 50)));

            float distancePitchInfoToCenter = Math.Abs(center.y - pitchInfoPoint.y);

            // infoRange is 282. Inside it, the shown info's alpha becomes distance / 282 - 0.2
            // (141 gives 0.3), which overrides the earlier fade, and the secondary info is hidden
            // with alpha 0.
            float infoRange = 192 + margin;

            if (distancePitchInfoToCenter < infoRange &&
                this.pitchInfo.y == this.pitchIconYposition + amount && this.pitchInfo.visible)
                this.pitchInfo.alpha = (distancePitchInfoToCenter / infoRange) - 0.2f;

            if (distancePitchInfoToCenter < infoRange)
                secondaryPitchInfo.alpha = 0;
        }
        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
