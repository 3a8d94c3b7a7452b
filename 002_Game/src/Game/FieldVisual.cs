/*
 * Holds the playing field's layout and geometry on the client: grid, plates, dugouts, on-deck
 * circles, foul and batting planes, and three runner paths between bases. Init configures it from
 * a FieldConfig. It sets up the runner paths from the grid_paths sub-grid and the first three
 * plates and stores the config. When foul boundaries are used, it also removes the on-deck grid
 * and builds the planes. Athlete visuals register their role info here as teams create them. The
 * runner lists are rebuilt from athlete states on each read, and OnStart builds the planes again
 * from the stored config.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Game.MatchState;

namespace Game
{
    public class FieldVisual : ClientGameObject, IFastAccess
    {
        /// <summary>
        /// Only set from outside; Init searches its children by name.
        /// </summary>
        RadialGrid fieldGrid;
        GameObject firstSwingOpportunity = null;
        GameObject lastSwingOpportunity = null;
        FieldConfig fieldConfig;
        List<PlateVisual> plates;
        List<DugoutVisual> homeDugouts;
        List<DugoutVisual> awayDugouts;
        List<OnDeckCircleVisual> homeOnDeckCircles;
        List<OnDeckCircleVisual> awayOnDeckCircles;

        public RadialGrid FieldGrid { [MethodImpl(MethodImplOptions.NoInlining)] set => fieldGrid = value; }

        public FieldDataState DataState { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public GameObject FirstSwingOpportunity { [MethodImpl(MethodImplOptions.NoInlining)] set => firstSwingOpportunity = value; }
        public GameObject LastSwingOpportunity { [MethodImpl(MethodImplOptions.NoInlining)] set => lastSwingOpportunity = value; }

        public FieldConfig FieldConfig { [MethodImpl(MethodImplOptions.NoInlining)] private set => fieldConfig = value; [MethodImpl(MethodImplOptions.NoInlining)] get => fieldConfig; }
        
        public List<PlateVisual> Plates { [MethodImpl(MethodImplOptions.NoInlining)] set => plates = value; [MethodImpl(MethodImplOptions.NoInlining)] get => plates; }

        public List<DugoutVisual> HomeDugouts { [MethodImpl(MethodImplOptions.NoInlining)] set => homeDugouts = value; [MethodImpl(MethodImplOptions.NoInlining)] get => homeDugouts; }
        public List<DugoutVisual> AwayDugouts { [MethodImpl(MethodImplOptions.NoInlining)] set => awayDugouts = value; [MethodImpl(MethodImplOptions.NoInlining)] get => awayDugouts; }
        public List<OnDeckCircleVisual> HomeOnDeckCircles { [MethodImpl(MethodImplOptions.NoInlining)] set => homeOnDeckCircles = value; [MethodImpl(MethodImplOptions.NoInlining)] get => homeOnDeckCircles; }
        public List<OnDeckCircleVisual> AwayOnDeckCircles { [MethodImpl(MethodImplOptions.NoInlining)] set => awayOnDeckCircles = value; [MethodImpl(MethodImplOptions.NoInlining)] get => awayOnDeckCircles; }

        /// <summary>
        /// Filled lazily by RegisterRoleInfo and null until the first role is registered.
        /// </summary>
        public HashSet<RoleConfig.RoleInfo> AthleteRolesInfo { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public Plane rightFoulPlane;
        public Plane leftFoulPlane;

        public Plane rightFoulCutoffPlane;
        public Plane leftFoulCutoffPlane;

        public Plane catcherPlane;
        public Plane buntPlane;
        public Plane batterPlane;

        /// <summary>
        /// Three entries, one per base-to-base leg, created by Init only when the grid_paths
        /// sub-grid exists. RunnersProgress and ResetRunnerPathsOuts depend on it.
        /// </summary>
        RunnerPathInfo[] m_runnerPaths;

        public List<AthleteVisual> BaseRunners { [MethodImpl(MethodImplOptions.NoInlining)] get => BaseRunnersSortedByFurthestFromHome; }
        public List<AthleteVisual> BaseRunnersSortedByFurthestFromHome
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Built fresh on each read from athletes currently in the RUNNING state and sorted
                // by ascending PathProgress, so the smallest progress comes first. Changing the
                // returned list does not affect the field.
                List<AthleteVisual> runners = m_Athletes.FindAll(athlete => athlete.AthleteState == AthleteVisual.AthleteStates.RUNNING);
                runners.Sort((AthleteVisual a, AthleteVisual b) => a.PathProgress.CompareTo(b.PathProgress));
                return runners;
            }
        }
        public List<AthleteVisual> BaseRunnersSortedByClosestToHome
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<AthleteVisual> runners = m_Athletes.FindAll(athlete => athlete.AthleteState == AthleteVisual.AthleteStates.RUNNING);
                // Same filter with the comparison reversed, so the largest PathProgress comes
                // first.
                runners.Sort((AthleteVisual a, AthleteVisual b) => b.PathProgress.CompareTo(a.PathProgress));
                return runners;
            }
        }
        /// <summary>
        /// Copies the three progress values into a new array in leg order. Later changes to the
        /// paths are not reflected in it.
        /// </summary>
        public float[] RunnersProgress { [MethodImpl(MethodImplOptions.NoInlining)] get => new float[] { m_runnerPaths[0].Progress, m_runnerPaths[1].Progress, m_runnerPaths[2].Progress }; }
        List<GameObject> m_emptyList = new List<GameObject>();

        /// <summary>
        /// Fast-access tokens 0 to 3 for four geometry methods, keyed by method name and signature.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            { new FastTokenKey("IsPointInConstrainedArea", FastTokenKey.kMethod, 1, new string[]{ "Geometry.PolyLine:System.Single,System.Boolean,Ixtarex.Engine.Math.Vector3" }), 0 },
            { new FastTokenKey("SnapScreenCoordinateToPitchingLine", FastTokenKey.kMethod, 1, new string[]{ "Ixtarex.Engine.Plane:System.Nullable`1[Ixtarex.Engine.Vector3]" }), 1 },
            { new FastTokenKey("CalculateFurthestBasePosition", FastTokenKey.kMethod, 1, new string[]{ "Geometry.PolyLine:System.Single,Ixtarex.Engine.Math.Vector3,Ixtarex.Engine.Math.Vector3,System.Collections.Generic.IList`1[Src.SoccerSim.SharedComponents.Model.GameObject]" }), 2 },
            { new FastTokenKey("IsProjectionWithinFoulBoundaries", FastTokenKey.kMethod, 1, new string[]{ "Ixtarex.Engine.Plane:System.Nullable`1[Ixtarex.Engine.Vector3],System.Nullable`1[Ixtarex.Engine.Vector3],System.Nullable`1[Ixtarex.Engine.Vector3]" }), 3 }
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(FieldConfig fieldConfig)
        {
            // Only the first sub-grid named grid_paths is used; the break below ends the search
            // there.
            foreach (var subGrid in fieldGrid.Children)
            {
                if (subGrid.name == "grid_paths")
                {
                    subGrid.FillInnerPolygon = true;

                    // Each leg starts from one of the first three plates, so Plates must hold at
                    // least three entries. Each starts with the config's extension for that leg as
                    // its progress, no runner and no out.
                    m_runnerPaths = new RunnerPathInfo[3];

                    m_runnerPaths[0] = new RunnerPathInfo()
                    {
                        Runner = null,
                        FromPlate = Plates[0],
                        Progress = fieldConfig.ExtensionHomeToBase1,
                        Action = ActionClass.KBalk,
                        WasOut = false
                    };

                    m_runnerPaths[1] = new RunnerPathInfo()
                    {
                        Runner = null,
                        FromPlate = Plates[1],
                        Progress = fieldConfig.ExtensionBase1ToBase2,
                        Action = ActionClass.KBalk,
                        WasOut = false
                    };

                    m_runnerPaths[2] = new RunnerPathInfo()
                    {
                        Runner = null,
                        FromPlate = Plates[2],
                        Progress = fieldConfig.ExtensionBase2ToBase3,
                        Action = ActionClass.KBalk,
                        WasOut = false
                    };

                    break;
                }
            }

            // Stored before CreateFoulPlanes, which reads every plane position and width through
            // FieldConfig rather than through the parameter.
            FieldConfig = fieldConfig;

            if (fieldConfig.UsesFoulBoundaries)
            {
                // Only the first grid_on_deck child is destroyed.
                for (int i = 0; i < fieldGrid.Children.Count; i++)
                {
                    Grid subGrid = fieldGrid.Children[i];
                    if (subGrid.name == "grid_on_deck")
                    {
                        GameObject.Destroy(subGrid.gameObject);
                        break;
                    }
                }

                CreateFoulPlanes();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterRoleInfo(RoleConfig.RoleInfo roleInfo)
        {
            // The HashSet keeps one entry per equal RoleInfo, so athletes sharing a role leave a
            // single entry.
            if (AthleteRolesInfo == null)
            {
                AthleteRolesInfo = new HashSet<RoleConfig.RoleInfo>();
            }

            AthleteRolesInfo.Add(roleInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyDataState(FieldDataState dataState)
        {
            DataState = dataState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetRunnerPathsOuts()
        {
            // RunnerPathInfo is a class, so setting WasOut through the loop variable updates the
            // stored path.
            foreach (RunnerPathInfo path in m_runnerPaths)
            {
                path.WasOut = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
            // Reads FieldConfig, so it depends on Init having stored a config first.
            CreateFoulPlanes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateFoulPlanes()
        {
            rightFoulPlane = new Plane(FieldConfig.RightFoulLinePosition, this, FieldConfig.RightFieldFoulPlaneNormalOffsetFromLinePosition);
            leftFoulPlane = new Plane(FieldConfig.LeftFoulLinePosition, this, FieldConfig.LeftFieldFoulPlaneNormalOffsetFromLinePosition);
            rightFoulCutoffPlane = new Plane(FieldConfig.RightFoulCutoffPosition, this, FieldConfig.RightFoulCutoffPositionOffsetFromLinePosition);
            leftFoulCutoffPlane = new Plane(FieldConfig.LeftFoulCutoffPosition, this, FieldConfig.LeftFoulCutoffPositionOffsetFromLinePosition);
            // The catcher, bunt and batter planes get bounds symmetric about their position: a
            // width of 4 gives -2 and 2.
            catcherPlane = new Plane(FieldConfig.CatcherPlanePosition, this, -FieldConfig.FoulCatcherPlaneWidth * 0.5f, FieldConfig.FoulCatcherPlaneWidth * 0.5f);
            buntPlane = new Plane(FieldConfig.BuntPlanePosition, this, -FieldConfig.FoulBuntPlaneWidth * 0.5f, FieldConfig.FoulBuntPlaneWidth * 0.5f);
            batterPlane = new Plane(FieldConfig.BatterPlanePosition, this, -FieldConfig.BatterPlaneWidth * 0.5f, FieldConfig.BatterPlaneWidth * 0.5f);
        }

        /// <summary>
        /// Per-leg runner record. Only Progress can be read back; the other members are write-only.
        /// </summary>
        public class RunnerPathInfo
        {
            AthleteVisual runner;
            PlateVisual fromPlate;
            float progress;
            RunnerAction action;
            bool wasOut;

            public AthleteVisual Runner { [MethodImpl(MethodImplOptions.NoInlining)] set => runner = value; }
            public PlateVisual FromPlate { [MethodImpl(MethodImplOptions.NoInlining)] set => fromPlate = value; }
            public float Progress { [MethodImpl(MethodImplOptions.NoInlining)] set => progress = value; get => progress; }
            public RunnerAction Action { [MethodImpl(MethodImplOptions.NoInlining)] set => action = value; }
            public bool WasOut { [MethodImpl(MethodImplOptions.NoInlining)] set => wasOut = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }
    }
}
