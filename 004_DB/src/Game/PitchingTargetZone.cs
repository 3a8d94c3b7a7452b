/*
 * Engine component for the pitching target zone. It holds the sizes of the ball entry and strike
 * areas, a column and row count for a grid of PitchingTargetSpot objects, and the opacities and
 * change speed for those spots. It also references the strike area, ball entry marker, target
 * selection, target rectangle and bat swing marker objects. Set-only properties take the
 * configuration, and get-only properties expose half sizes and world-space edges. Public methods
 * show, fade or hide each marker and select or clear a target by grid coordinate and batter
 * handedness.
 */
using Form = DB;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Sequences;
using Ixtarex.Templates;
using Ixtarex.Util;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using System.Runtime.CompilerServices;

namespace Game
{
    public class PitchingTargetZone : Component, IFastAccess
    {
        /// <summary>
        /// Declared as constants rather than fields because attribute arguments such as Category
        /// must be compile-time constants.
        /// </summary>
        private const string BALL_ENTRY_MARKER_CATEOGRY = "Ball Entry Marker";
        private const string PITCH_TARGET_SPOT_CATEOGRY = "Pitch Target Spot";
        private const float MIN_PROGRESS = 0.7f;
        private const float MAX_PROGRESS = 1f;

        private float m_ballEntryWidth;
        private float m_ballEntryHeight;
        private float m_strikeAreaWidth;
        private float m_strikeAreaHeight;
        private float m_splineVisualCutoffThreshold;
        private float m_snapOffsetScale;
        private int m_pitchTargetColumns;
        private int m_pitchTargetRows;
        private float m_pitchTargetFadedOpacity;
        private float m_pitchTargetNearOpacity;
        private float m_pitchTargetSelectedOpacity;
        private float m_pitchTargetHitZoneOpacity;
        private float m_pitchTargetOpacityChangeSpeed;
        private GameObject m_strikeArea;
        private BallEntryMarker m_ballEntryMarker;
        private PitchingTargetSelection m_targetSelection;
        private PitchingTargetRectangle m_targetRectangle;
        private GameObject m_batSwingMarker;
        private GameObject m_pitchingSpotContainer;
        private string m_pitchingSpotTemplate;
        /// <summary>
        /// Readonly fixes the list reference after construction, but the spots inside it can still
        /// be added or removed.
        /// </summary>
        private readonly List<PitchingTargetSpot> m_pitchingTargetSpots;
        protected SpriteComponent m_strikeAreaSprite;
        protected PitchingTargetSpot m_selectedPitchTarget;
        protected Color32 m_pitchColor;

        /// <summary>
        /// Static, so one token map serves all instances of the zone.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public float BallEntryWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float BallEntryHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float StrikeAreaWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float StrikeAreaHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float SplineVisualCutoffThreshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float SnapOffsetScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Category from System.ComponentModel groups the grid properties under one heading in a
        /// property editor.
        /// </summary>
        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public int PitchTargetColumns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public int PitchTargetRows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Get-only, so callers can read the extended grid size but not set it; only a constructor
        /// can assign it, and the half sizes and world edges below follow the same rule.
        /// </summary>
        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public int PitchTargetExtendedColumns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public int PitchTargetExtendedRows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public float PitchTargetFadedOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public float PitchTargetNearOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public float PitchTargetSelectedOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public float PitchTargetHitZoneOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category(PITCH_TARGET_SPOT_CATEOGRY)]
        public float PitchTargetOpacityChangeSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public GameObject StrikeArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public BallEntryMarker BallEntryMarker
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public PitchingTargetSelection TargetSelection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public PitchingTargetRectangle TargetRectangle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public GameObject BatSwingMarker
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Public read, protected write: outside code can use the container, but only this class or
        /// a subclass can replace it.
        /// </summary>
        public GameObject PitchingSpotContainer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_pitchingSpotContainer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }

        [FileName("filter:*.tx", "*.*")]
        public string PitchingSpotTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public List<PitchingTargetSpot> PitchingTargetSpots
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public int PitchingTargetsExtendedCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float StrikeAreaAspectRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float HalfBallEntryWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float HalfBallEntryHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float HalfStrikeWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float HalfStrikeHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldEntryLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldEntryRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldEntryTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldEntryBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldStrikeLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldStrikeRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldStrikeTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public float WorldStrikeBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public PitchingTargetSpot SelectedPitchTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// OnStart and OnStop override the Component lifecycle hooks, replacing the base start and
        /// stop handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStop()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateStrikeAreaSprites()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideBatSwingMarker()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FadeBallEntry()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideBallEntry()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FadeTargetRectangle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideTargetSelection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideTargetRectangle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowStrikeZone()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideStrikeZone()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowBallEntry(Vector3 ballPosition, float ballRadius, BallEntryMarker.MarkerMode mode, Side playerSide)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowLastBallEntry(Side playerSide)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FadeAllPitchTargets(bool excludeSelected)
        {
        }

        /// <summary>
        /// The public overload selects by grid coordinate; the protected overload below takes the
        /// spot object itself, so outside code can select only by coordinate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectPitchTarget(Coord coord, Handedness batterHandedness)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearPitchTarget()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowPitchRectangle(int startColumn, int startRow, int endColumn, int endRow, Handedness batterHandedness, PitchingTargetRectangle.RectangleColour colour)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SelectPitchTarget(PitchingTargetSpot targetSpot, Handedness batterHandedness)
        {
        }

        /// <summary>
        /// Column and row are ref parameters, so the caller's own variables are changed in place;
        /// batter handedness is a further input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ClampCoordToBounds(ref int column, ref int row, Handedness batterHandedness)
        {
        }

        /// <summary>
        /// The parameters match a game event callback: the event, the sender's shared id and the
        /// event arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnBallPitched(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingTargetZone()
        {
        }

        /// <summary>
        /// Explicit implementation, so it can be called only through an IFastAccess reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
