/*
 * Stores a field's geometry and tuning values as an engine component: runner paths, barricade and
 * stand colliders, depth and segment borders, plate anchors, mound, foul poles, crowd, league and
 * umpire clothing. Each property is write-only and copies its value into a private field. A few
 * setters also derive a cached value: RunnerPathHalfWidth from the runner path width, and
 * SecondAlwaysCoversPlateRadiusSquared from its radius, which OnStart computes again. Two nested
 * serializable types describe named cut-off target points and editor-only drawing switches, sizes
 * and colours, grouped under the same numbered inspector categories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
	public partial class FieldConfig : Component, IFastAccess
	{
        public const float DEFAULT_FIELD_LENGTH = 100.00f; //default field is 100 metres long;

        private RadialGrid fieldGrid;
        private float runnerPathWidth;
        private List<SimQuadCollider> barricades;
        private List<SimQuadCollider> standsColliders;
        private List<float> fieldDepthBorders;
        private List<float> fieldSegmentBorders;
        private List<GameObject> platePositions;
        private GameObject leftOutOfTheBoxAnchor;
        private GameObject rightOutOfTheBoxAnchor;
        private float secondAlwaysCoversPlateRadius;
        private List<FieldPointTargetInfo> fieldPointTargets;
        private float pitcherMoundHeight;
        private float pitcherMoundRadius;
        private float distanceSqFromBarrierConsideredCloseInside;
        private float distanceSqFromBarrierConsideredCloseOutside;
        private float foulPoleRadius;
        private float foulPoleMaxHeight;
        private float foulPoleMinHeight;
        private float foulChasableAreaWidth;
        private float foulChasableAreaLength;
        private float foulDistanceTriggerPoint;
        private float crowdSize;
        private LeagueType leagueType;
        private UmpireClothingStyle umpireClothes;
        private FieldConfigEditableValues debugEditableData;

		 /// <summary>
		 /// Category strings group properties in the property inspector, and the numeric prefix
		 /// keeps the groups in order. These literals repeat the constants in
		 /// FieldConfigEditableValues, so a property only shares a group with the debug values when
		 /// both strings match exactly.
		 /// </summary>
		 [Category("07. Radial Grid")]
        public RadialGrid FieldGrid
        { 
            // Assigning a grid runs the RunnerPathWidth setter again with the width already
            // stored. This recomputes RunnerPathHalfWidth: a stored width of 1.2 gives a half
            // width of 0.6 again.
            set
            {
                fieldGrid = value;
				RunnerPathWidth = runnerPathWidth;
            }
        }
        [Category("06. Field Proximity Registry")]
        public float RunnerPathWidth
        {
            set
            {
                runnerPathWidth = value;
                // The half width is cached every time the width is set, so 2.0 gives 1.0. Writing
                // runnerPathWidth directly skips this step and leaves the half width stale.
                RunnerPathHalfWidth = 0.5f * runnerPathWidth;
            }
        }
        /// <summary>
        /// Code outside the class can read this value but not write it. Here it is set only through
        /// the RunnerPathWidth setter, which FieldGrid also calls.
        /// </summary>
        public float RunnerPathHalfWidth
		{
			get; private set;
		}
        /// <summary>
        /// Browsable(false) hides both collider lists from the property inspector, even though they
        /// carry a category.
        /// </summary>
        [Category("10. Barricades")]
        [Browsable(false)] public List<SimQuadCollider> Barricades { set { barricades = value; } }
        [Category("10. Barricades")]
        [Browsable(false)] public List<SimQuadCollider> StandsColliders { set { standsColliders = value; } }
        [Category("08. Field Depth")]
        public List<float> FieldDepthBorders { set { fieldDepthBorders = value; } }
        public List<Vector3> OutfieldBorder { set { outfieldBorder = value; } }
        [Category("09. Field Segments")]
        public List<float> FieldSegmentBorders { set { fieldSegmentBorders = value; } }
        [Category("04. Plate Positions")]
        public List<GameObject> PlatePositions { set { platePositions = value; } }
        [Category("04. Plate Positions")]
        public GameObject LeftOutOfTheBoxAnchor { set { leftOutOfTheBoxAnchor = value; } }
        [Category("04. Plate Positions")]
        public GameObject RightOutOfTheBoxAnchor { set { rightOutOfTheBoxAnchor = value; } }
        [Category("04. Plate Positions")]
        public float SecondAlwaysCoversPlateRadius
        {
            set
            {
                secondAlwaysCoversPlateRadius = value;
                // The squared radius is kept beside the radius, so distance checks can compare
                // squared lengths without a square root. A radius of 3 gives 9.
                SecondAlwaysCoversPlateRadiusSquared = Ixtarex.Engine.Maths.Pow(secondAlwaysCoversPlateRadius, 2.0f);
            }
        }
        /// <summary>
        /// Besides the setter above, OnStart also writes this value from the stored radius.
        /// </summary>
        public float SecondAlwaysCoversPlateRadiusSquared
        {
            get;
			private set;
        }
        [Category("13. Cut-Off Target Points")]
        public List<FieldPointTargetInfo> FieldPointTargets { set { fieldPointTargets = value; } }
        [Category("12. Mound")]
        public Vector3 PitcherMoundLocation { set { pitcherMoundLocation = value; } }
        public float PitcherMoundHeight { set { pitcherMoundHeight = value; } }
        public float PitcherMoundRadius { set { pitcherMoundRadius = value; } }
        public float DistanceSqFromBarrierConsideredCloseInside { set { distanceSqFromBarrierConsideredCloseInside = value; } }
        public float DistanceSqFromBarrierConsideredCloseOutside { set { distanceSqFromBarrierConsideredCloseOutside = value; } }
        [Category("11. Foul Area")]
        public Vector3 LeftFoulPolePosition { set { leftFoulPolePosition = value; } }
        [Category("11. Foul Area")]
        public Vector3 RightFoulPolePosition { set { rightFoulPolePosition = value; } }
        [Category("11. Foul Area")]
        public float FoulPoleRadius { set { foulPoleRadius = value; } }
        [Category("11. Foul Area")]
        public float FoulPoleMaxHeight { set { foulPoleMaxHeight = value; } }
        [Category("11. Foul Area")]
        public float FoulPoleMinHeight { set { foulPoleMinHeight = value; } }
        [Category("11. Foul Area")]
        public float FoulChasableAreaWidth { set { foulChasableAreaWidth = value; } }
        [Category("11. Foul Area")]
        public float FoulChasableAreaLength { set { foulChasableAreaLength = value; } }
        [Category("11. Foul Area")]
        public float FoulDistanceTriggerPoint { set { foulDistanceTriggerPoint = value; } }
        public float CrowdSize { set { crowdSize = value; } }
        public LeagueType LeagueType { set { leagueType = value; } }
        public Vector3 BattingDirection { set { battingDirection = value; } }
        [Category("14. Umpire settings")] public UmpireClothingStyle UmpireClothes { set { umpireClothes = value; } }
		
		/// <summary>
		/// The squared radius is derived again from the backing field at start. It therefore
		/// matches secondAlwaysCoversPlateRadius even if that field was filled without its setter
		/// running.
		/// </summary>
		public override void OnStart()
		{
			SecondAlwaysCoversPlateRadiusSquared = Ixtarex.Engine.Maths.Pow(secondAlwaysCoversPlateRadius, 2.0f);
		}
		
		/// <summary>
		/// Marked EditorOnly. It holds the drawing options that the inspector shows alongside the
		/// field data.
		/// </summary>
		[EditorOnly]
        public FieldConfigEditableValues DebugEditableDataForPropertyInspector
        {
            set { debugEditableData = value; }
        }

        [Serializable]
        public partial class FieldPointTargetInfo
        {
            private string targetName;

            public string TargetName { set { targetName = value; } }
            public Vector3 Position { set { position = value; } }
        }

        [Serializable]
        [EditorOnly]
        public partial class FieldConfigEditableValues
        {
            /// <summary>
            /// Draw-size constants: the size of a centre marker, plus the lower and upper bounds
            /// meant for configurable draw sizes.
            /// </summary>
            public const float CENTRE_DRAW_SIZE = 0.1f;
            public const float MIN_DRAW_SIZE = 0.2f;
            public const float MAX_DRAW_SIZE = 10.00f;
            /// <summary>
            /// These category names must stay identical to the literals on FieldConfig's
            /// properties. Renaming only one side splits a group in the inspector.
            /// </summary>
            public const string DRAW_ENABLED_CATEGORY = "01. Draw Enabler";
            public const string DRAW_SIZE_CATEGORY = "02. Draw Sizes";
            public const string DRAW_COLOURS_CATEGORY = "03. Displayed Colours";
            public const string PLATE_POSITIONS_CATEGORY = "04. Plate Positions";
            public const string BASE_PROXIMITY_CATEGORY = "06. Field Proximity Registry";
            public const string RADIAL_GRID_CATEGORY = "07. Radial Grid";
            public const string FIELD_DEPTH_CATEGORY = "08. Field Depth";
            public const string FIELD_SEGMENTS_CATEGORY = "09. Field Segments";
            public const string BARRICADES_CATEGORY = "10. Barricades";
            public const string FOUL_AREA_CATEGORY = "11. Foul Area";
            public const string MOUND_CATEGORY = "12. Mound";
            public const string CUTOFF_TARGET_POSITIONS_CATEGORY = "13. Cut-Off Target Points";
            public const string UMPIRE_SETTINGS_CATEGORY = "14. Umpire settings";
			public const string HOME_RUN_DERBY_TARGET_CATEGORY = "15. Home Run Derby Targets";

            /// <summary>
            /// Per-feature flags that switch on the drawing of each kind of field data: plates,
            /// grid, depth and segment borders, barricades, stands and cut-off points.
            /// </summary>
            private bool canDrawPlatePositions;
            private bool canDrawRadialGrid;
            private bool canDrawFieldDepthBorders;
            private bool canDrawFieldSegmentBorders;
            private bool canDrawFieldBarricades;
            private bool canDrawStandColliders;
            private bool canDrawCutOffTargetPoints;
            private float platePositionDrawSize;

			[Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawPlatePositions { set { canDrawPlatePositions = value; } }
            [Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawRadialGrid { set { canDrawRadialGrid = value; } }
            [Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawFieldDepthBorders { set { canDrawFieldDepthBorders = value; } }
            [Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawFieldSegmentBorders { set { canDrawFieldSegmentBorders = value; } }
            [Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawFieldBarricades { set { canDrawFieldBarricades = value; } }
            [Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawStandColliders { set { canDrawStandColliders = value; } }
            [Category(DRAW_ENABLED_CATEGORY)]
            public bool CanDrawCutOffTargetPoints { set { canDrawCutOffTargetPoints = value; } }
            /// <summary>
            /// This property has no Category attribute, so the inspector does not place it under
            /// DRAW_SIZE_CATEGORY with the other sizes.
            /// </summary>
            public float PlatePositionDrawSize { set { platePositionDrawSize = value; } }
            [Category(DRAW_COLOURS_CATEGORY)]
            public Color PlatePositionDrawColour { set { platePositionDrawColour = value; } }
            [Category(DRAW_COLOURS_CATEGORY)]
            public Color FieldRadialGridColour { set { fieldRadialGridColour = value; } }
            [Category(DRAW_COLOURS_CATEGORY)]
            public Color StandardBarricadeColour { set { standardBarricadeColour = value; } }
            [Category(DRAW_COLOURS_CATEGORY)]
            public Color SelectedBarricadeColour { set { selectedBarricadeColour = value; } }
            [Category(DRAW_COLOURS_CATEGORY)]
            public Color CutOffTargetPointColour { set { cutOffTargetPointColour = value; } }
            [Category(DRAW_COLOURS_CATEGORY)]
            public Color CutOffTargetPointToPlateColour { set { cutOffTargetPointToPlateColour = value; } }
            /// <summary>
            /// Unlike the single colours above, this property takes a list, so several field depth
            /// border colours can be set.
            /// </summary>
            [Category(DRAW_COLOURS_CATEGORY)]
            public List<Color> FieldDepthBorderColours { set { fieldDepthBorderColours = value; } }
        }
    }
}
