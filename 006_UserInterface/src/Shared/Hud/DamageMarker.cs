/*
 * Floating number that shows a health change and animates it as its Progress goes from 0 to 1.
 * HealthPoints sets the text, colour and centring, and it picks one of three paths: a large loss
 * (below -200) pops with an elastic scale and rises, a gain rises straight up, and any other value
 * arcs sideways in a parabola. Each instance picks its own random sideways distance when it is
 * built. In the second half of the animation the text fades out.
 */
namespace UserInterface.Shared.Hud
{
    using System;
    using Ixtarex.Casper;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Casper.Text;
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Geom;
    using Ixtarex.Engine.UI.Flash.Text;
    using UserInterface.Core;

    public class DamageMarker : MovieClip
    {
        public MovieClip damageText;
    
        /// <summary>
        /// Sideways travel is at least this many pixels.
        /// </summary>
        private const float MinimumHorizontalDistance = 25f;
    
        private const float MaximumHorizontalDistance = 50f;
    
        /// <summary>
        /// Upward travel in pixels; it is stored negated because screen Y grows downward.
        /// </summary>
        private const float VerticalDistance = 30f;

        private readonly float _horizontalMovement;
    
        private readonly float _verticalMovement;

        private readonly TextBox _health;
    
        private int _healthPoints;
    
        private float _progress;
    
        private static readonly Random random = new Random();
    
        public int HealthPoints
        {
            get { return _healthPoints; }
            set
            {
                _healthPoints = value;

                // A negative value uses the damage colour. Zero and gains use the health colour.
                _health.Color = _healthPoints < 0 ? Registry.DamageColor : Registry.HealthColor;
                // Gains get an explicit "+". Negative numbers already carry their sign from
                // ToString, and zero shows as "0".
                _health.Text = _healthPoints > 0 ? "+" + _healthPoints : _healthPoints.ToString();

                // Centres the text box on the marker's origin. This is needed because the box
                // resizes to its text.
                _health.X = -_health.Width/2;
                _health.Y = -_health.Height/2;
            }
        }

        public float Progress
        {
            get
            {
                return _progress;
            }
            set
            {
                _progress = value;
                // Alpha stays unchanged in the first half, then falls linearly. At progress 0.75
                // it is 0.5, and at 1 it is 0.
                if (_progress > 0.5f)
                {
                    _health.Alpha = 1 - (_progress - 0.5f)*2;
                }

                if (_healthPoints < -200) // Sway
                {
                    damageText.ScaleX = damageText.ScaleY = 1f + Ixtarex.Casper.Animation.Easing.Elastic.EaseOut(_progress);
                    // Rises by twice the vertical movement over the full run: -60 at progress 1,
                    // offset by half the height to stay centred.
                    damageText.Y = (_verticalMovement)*_progress*2 - damageText.Height/2;
                }
                else if (_healthPoints > 0) // Up
                {
                    damageText.Y = (_verticalMovement)*_progress*2 - damageText.Height/2;
                }
                else // Parabole
                {
                    // Moves sideways by the full random distance by the end of the run.
                    damageText.X = (_horizontalMovement)*_progress;
                    // The sine curve peaks at progress 0.5, 30 pixels up, and falls back to the
                    // starting height at 1.
                    damageText.Y = (_verticalMovement)*(float)System.Math.Sin(System.Math.PI*_progress) - damageText.Height/2;
                }
            }
        }

        public DamageMarker()
        {
            MouseChildren = false;
            // Expects damageText to contain a child named "textfield". The box is sized in both
            // directions to fit its text.
            _health = new TextBox(damageText.GetChildByName("textfield") as Textfield, new TextBox.Format { HeightAdjustment = TextBox.AdjustmentType.ContainText, WidthAdjustment = TextBox.AdjustmentType.ContainText });

            // Random distance in range <-1,1> outside range<-d, d>
            var rnd = random.NextDouble() * 2f - 1f;
            // Adds a random share to a base of 25 in the sign's direction, so the size is between
            // 25 and 50. For example, rnd 0.4 gives 35, rnd -0.4 gives -35, and rnd 0 gives -25.
            _horizontalMovement = ((rnd) > 0 ? 1 : -1) * MinimumHorizontalDistance + (float)rnd * MinimumHorizontalDistance;
            _verticalMovement = -VerticalDistance;
        }
    }
}
