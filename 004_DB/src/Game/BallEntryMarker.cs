/*
 * Shows a marker sprite where the ball enters, using either the inside-strike-zone or the
 * outside-strike-zone visual. Show declips the visual for the chosen mode and clips its opposite,
 * sets colour, position and size, then fades opacity up from its current value. FadeOut fades the
 * marker down and Hide also clips every visual. m_targetOpacity records the direction of the last
 * fade, so ResetVisuals leaves a fading marker alone. OnUpdate runs the auto-hide countdown, and
 * ShowCurrent re-shows the last mode rotated for another player side.
 */
using System.Diagnostics;

using Ixtarex.Templates;

using Ixtarex.Engine;
using Ixtarex.Engine.Graphics;

namespace Game
{
    public partial class BallEntryMarker : Component
    {
        /// <summary>
        /// None means no marker is shown; IsShown tests for it.
        /// </summary>
        public enum MarkerMode
        {
            None               = 0,
            InsideStrikeZone   = 1,
            OutsideStrikeZone  = 2
        }

        #region Properties

        public SpriteComponent OutsideStrikeZoneSprite
        {
            // Each sprite assignment also resets visuals, so a hidden marker starts transparent.
            set { m_outsideStrikeZoneSprite = value; ResetVisuals(); }
        }

        public SpriteComponent InsideStrikeZoneSprite
        {
            set { m_insideStrikeZoneSprite = value; ResetVisuals(); }
        }

        public Angle OffenseYaw
        {
            set { m_offenseYaw = value.Degrees; }
        }

        public Angle DefenceYaw
        {
            set { m_defenceYaw = value.Degrees; }
        }
        
        /// <summary>
        /// Assigning a duration starts a fade instead of storing a value. The marker goes to full
        /// opacity, AddOpacity is called with the duration, and m_targetOpacity ends at 0, so
        /// ResetVisuals treats the marker as fading out.
        /// </summary>
        public float MarkerFadeDuration
        {
            set
            {
                m_visuals.SetOpacity(m_markerSprite.Opacity, 1.0f);
                m_targetOpacity = 1.0f;   
                m_visuals.AddOpacity(0.0f, 0.0f, value);
                m_targetOpacity = 0.0f;
            }
        }

        /// <summary>
        /// Overrides the current countdown; a value of 0 or less disables auto-hide.
        /// </summary>
        public float AutoHideInSeconds
        {
            set { m_autoHideTimer = value; }
        }

        public bool IsShown
        {
            get { return m_currentMarkerMode != MarkerMode.None; }
        }
        
        public SpriteComponent MarkerSprite
        {
            get { return m_markerSprite; }
        }

        #endregion

        #region Updates and Activation

        public override void OnUpdate()
        {
            // The countdown only runs while it is positive, so FadeOut fires once. For example,
            // 0.5 left with a frame time of 0.6 gives -0.1 and fades out, and later frames skip
            // it.
            if (m_autoHideTimer > 0)
            {
                m_autoHideTimer -= m_dt;
                if (m_autoHideTimer <= 0)
                {
                    FadeOut();
                }
            }
        }

        public override void OnActivate()
        {
            // ResetVisuals zeroes opacity first, because m_targetOpacity is 0 unless a show is
            // still in progress.
            ResetVisuals();
            Hide();
        }

        public override void OnDeactivate()
        {
            Hide();
        }

        #endregion

        #region Methods
        
        public void StartAutoHideTimer()
        {
            // Restarts the countdown from the configured value, replacing whatever
            // AutoHideInSeconds set.
            m_autoHideTimer = CONFIG.MarkerAutoHideInSeconds;
        }
        
        public void ResetVisuals()
        {
            // do not reset opacity if the marker is currently visible, because it might be a marker that is currently fading out
            if (m_targetOpacity <= 0)
            {
                m_markerSprite.Opacity = 0f;
            }
        }
        
        /// <summary>
        /// mode may be None. In that case no opposite sprite is clipped, and ToMode yields null.
        /// </summary>
        public void Show(Vector3 ballPosition, float ballRadius, Color32 color, MarkerMode mode, Side playerSide)
        {
            // hide opposite marker
            if (mode != MarkerMode.None)
            {
                // Clipping only applies to a real mode, since None has no opposite sprite.
                m_visuals.Clip(ToMode(OppositeMarkerMode(mode)));
            }
            
            m_visuals.Declip(ToMode(mode));
            
            m_currentMarkerMode = mode;
            m_currentPlayerSide = playerSide;

            m_markerSprite.Color = color;
            m_markerSprite.LocalPosition = ballPosition;
            // Stored as a diameter. ShowCurrent halves it back, so a radius of 0.04 becomes 0.08
            // and is passed on again as 0.04.
            m_markerSprite.TransformRadius = ballRadius * 2f;
            
            m_targetOpacity = 1.0f;
            // Starting from the current opacity keeps a marker that is being re-shown mid-fade
            // from jumping to zero.
            m_visuals.SetOpacity(m_markerSprite.Opacity, 1.0f);
        }
        
        public void ShowCurrent(Side forPlayerSide)
        {
            if (m_currentMarkerMode != MarkerMode.None)
            {
                // Yaw is the difference in degrees between m_forPlayerSide and the side recorded
                // by the last Show. Show then records forPlayerSide.
                m_markerSprite.Rotation = Quat.FromYawPitchRoll(m_forPlayerSide.Degrees - m_currentPlayerSide.Degrees, 0f, 0f);
                Show(m_markerSprite.LocalPosition, m_markerSprite.TransformRadius * 0.5f, m_markerSprite.Color, m_currentMarkerMode, forPlayerSide);
            }
        }
        
        public void FadeOut()
        {
            m_targetOpacity = 0.0f;
            // Always fades from full to zero, whatever the current opacity.
            m_visuals.SetOpacity(1.0f, 0.0f);
        }

        public void Hide()
        {
            m_targetOpacity = 0.0f;
            m_visuals.SetOpacity(0.0f, 0.0f);
            // Clip with no argument is used here to hide every visual at once.
            m_visuals.Clip();
        }

        #endregion

        #region Private
        
        #region Parameters
        
        float m_targetOpacity = 0f;
        float m_autoHideTimer = 0f;
        
        MarkerMode m_currentMarkerMode = MarkerMode.None;
        /// <summary>
        /// Before the first Show, the recorded side is defence.
        /// </summary>
        Side m_currentPlayerSide = new Side(OtherSidePlayer.Defence);

        private SpriteComponent m_outsideStrikeZoneSprite;
        private SpriteComponent m_insideStrikeZoneSprite;
        private float m_offenseYaw;
        private float m_defenceYaw;
        #endregion
        
        #region Methods
        
        /// <summary>
        /// Swaps inside and outside; None maps to None.
        /// </summary>
        private static MarkerMode OppositeMarkerMode(MarkerMode inMode)
        {
            if (inMode == MarkerMode.InsideStrikeZone)
            {
                return MarkerMode.OutsideStrikeZone;
            }
            if (inMode == MarkerMode.OutsideStrikeZone)
            {
                return MarkerMode.InsideStrikeZone;
            }
            
            Debug.Assert(inMode == MarkerMode.None);
            return MarkerMode.None;
        }
        
        /// <summary>
        /// None and any unlisted value yield null.
        /// </summary>
        private SpriteComponent ToMode(MarkerMode inMode)
        {
            switch (inMode)
            {
                case MarkerMode.InsideStrikeZone:
                    return m_insideStrikeZoneSprite;
                case MarkerMode.OutsideStrikeZone:
                    return m_outsideStrikeZoneSprite;
            }
            
            Debug.Assert(inMode == MarkerMode.None);
            return null;
        }

        #endregion
        #endregion
    }
}
