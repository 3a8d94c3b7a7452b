/*
 * Draws a top-down debug overlay of the level for watching bots. It has three draw layers: a
 * static nav mesh layer, a heat map of where bots have stood, and shapes and text labels redrawn
 * every frame for bot paths, positions, targets, the hazard area, interactables and off-mesh
 * links. Callers clear and refill the static AiDataList with bot snapshots, set the World with
 * SetWorld, and attach the single lazily created instance to a display container with AddTo. Each
 * Advance rebuilds the labels, builds the static layers until the nav mesh yields triangles,
 * recolours visited heat map cells and redraws the dynamic layer. World X and Z become 0..1 draw
 * coordinates by subtracting the level bounds' minimum edge and dividing by their extent, and
 * labels scale that fraction by the viewport size.
 */
using DBGame;
using TORBELIX.sim;
using TORBELIX.sim.Interactables;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Recast;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Diagnostics.DebugRender;

namespace Game.Components.Utils.AIVisualiser
{
    /// <summary>
    /// Display clip that owns the text labels, while the three draw components sit on a separate
    /// game object held in static fields.
    /// </summary>
    public class AIVisualiser : MovieClip, IFastAccess
    {
        /// <summary>
        /// Snapshot of one bot for one frame. Only X and Z of Location, TargetLocation and the
        /// waypoints are drawn, so Y is ignored. TargetLocation is used only when hasTarget is set,
        /// and a null pathWaypoints skips that bot's path.
        /// </summary>
        public struct AiData
        {
            public Vector3 Location;
            public string Name;
            public string WeaponName;
            public string BotType;
            public BotPlayerController.BotState BotState;
            public MovementStateType PlayerMovementState;
            public Vector3 TargetLocation;
            public bool hasTarget;
            public bool isAlive;
            public List<Vector3> pathWaypoints;
        }
        /// <summary>
        /// Stored through Align, and setting it flags a realignment for the next Advance.
        /// </summary>
        public enum Position
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        /// <summary>
        /// Shared bot snapshots read by every render pass and by the heat map update. Entries stay
        /// and are drawn every frame until a caller runs ClearAiData.
        /// </summary>
        public static List<AiData> AiDataList = new List<AiData>();

        /// <summary>
        /// Backing field for Instance, created on first access.
        /// </summary>
        private static AIVisualiser _instance;
        /// <summary>
        /// Set by SetWorld. Advance reads level bounds, the nav mesh, the hazard area and active
        /// components from it, so it must be set before the first Advance.
        /// </summary>
        private static World world;
        private static bool isVisible = false;
        /// <summary>
        /// Game object under the world root that carries the three draw components. It is created
        /// on the first Advance and marked so it is not saved with the world.
        /// </summary>
        private static GameObject navMeshObj = null;
        /// <summary>
        /// The static nav mesh layer (RL_1). It, the heat map layer (RL_2) and the per-frame layer
        /// (RL_maxOrder) stay null until the first Advance creates them, which is why SetVisibility
        /// checks each one.
        /// </summary>
        private static DebugDrawScreenSpaceComponent debugDrawStaticNavMesh;
        private static DebugDrawScreenSpaceComponent debugDrawHeatMap;
        private static DebugDrawScreenSpaceComponent debugDraw;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Pixel gap between AddString lines: line n sits at Y = 10 + n * 10, so the third line (n
        /// = 2) is at Y = 30.
        /// </summary>
        private int extendableValueSpacing = 10;
        /// <summary>
        /// Count of text fields added this frame. It is reset together with _extendedTextFields in
        /// Advance, so it always equals the list's count before an add.
        /// </summary>
        private int lineCount = 0;
        /// <summary>
        /// Width given to each text field. Advance overwrites it with the viewport width while a
        /// Stage is present.
        /// </summary>
        private int StatsWidth = 512;
        private int StatsHeight = 512;
        /// <summary>
        /// Set once BuildNavMeshVertices reads a non-null triangle array, and until then Advance
        /// retries the static nav mesh build each frame.
        /// </summary>
        private bool navMeshVerticesConverted = false;
        private bool _needsRealignment;
        private List<Textfield> _extendedTextFields = new List<Textfield>();
        private Position _align;
        /// <summary>
        /// Level bounds on the ground plane, refreshed by UpdateDimensions. mapDistX and mapDistZ
        /// divide every coordinate mapping, so a zero extent would give non-finite positions.
        /// </summary>
        private float mapMinX;
        private float mapMaxX;
        private float mapDistX;
        private float mapMinZ;
        private float mapMaxZ;
        private float mapDistZ;
        /// <summary>
        /// Viewport size in pixels, used to turn 0..1 map fractions into text label positions.
        /// </summary>
        private float viewportWidth;
        private float viewportHeight;
        /// <summary>
        /// Heat map grid size. BuildHeatMapVertices emits six vertices per cell in row order, so
        /// 100 by 100 gives 60,000 points, and UpdateHeatMap's index math relies on these values
        /// not changing after the build.
        /// </summary>
        private int numHeatMapCellsW = 100;
        private int numHeatMapCellsH = 100;

        public static void ClearAiData()
        {
            AiDataList.Clear();
        }

        /// <summary>
        /// AiData is a struct, so the stored entry is a copy; later changes to the caller's
        /// variable do not reach it, though the pathWaypoints list is shared by reference.
        /// </summary>
        public static void AddAiData(AiData _data)
        {
            AiDataList.Add(_data);
        }

        /// <summary>
        /// Lazily creates the single shared instance with default alignment, and every static
        /// helper below goes through it.
        /// </summary>
        public static AIVisualiser Instance
        {
            get { return _instance ?? (_instance = new AIVisualiser()); }
        }

        /// <summary>
        /// Can be called before the overlay has run, since each draw component is toggled only once
        /// Advance has created it. For each layer it switches the debug mesh object, its mesh
        /// component and the draw component itself.
        /// </summary>
        public static void SetVisibility(bool _visibleStatus)
        {
            isVisible = _visibleStatus;

            if (navMeshObj != null)
            {
                navMeshObj.Enabled = isVisible;
            }

            if (debugDrawStaticNavMesh != null)
            {
                debugDrawStaticNavMesh.debugMeshObj.Enabled = _visibleStatus;
                debugDrawStaticNavMesh.meshComponent.Enabled = _visibleStatus;
                debugDrawStaticNavMesh.Enabled = _visibleStatus;
            }

            if (debugDrawHeatMap != null)
            {
                debugDrawHeatMap.debugMeshObj.Enabled = _visibleStatus;
                debugDrawHeatMap.meshComponent.Enabled = _visibleStatus;
                debugDrawHeatMap.Enabled = _visibleStatus;
            }

            if (debugDraw != null)
            {
                debugDraw.debugMeshObj.Enabled = _visibleStatus;
                debugDraw.meshComponent.Enabled = _visibleStatus;
                debugDraw.Enabled = _visibleStatus;
            }
        }

        public static bool GetVisibility()
        {
            return isVisible;
        }

        public static void SetWorld(World _world)
        {
            world = _world;
        }

        /// <summary>
        /// Detaches the instance from its parent if it has one, keeping it for a later AddTo.
        /// </summary>
        public static void Remove()
        {
            Instance.Parent?.RemoveChild(Instance);
        }

        /// <summary>
        /// Adds the shared instance to the container, then sets Align so the next Advance realigns
        /// it.
        /// </summary>
        public static void AddTo(DisplayObjectContainer container, Position align = Position.TopLeft)
        {
            container.AddChild(Instance);
            Instance.Align = align;
        }

        public static void AddTo(SWFComponent swfComponent, Position align = Position.TopLeft)
        {
            AddTo(swfComponent.Stage, align);
        }

        /// <summary>
        /// Converts the stage viewport rectangle into the parent's local coordinates and moves the
        /// clip to its corner with unit scale, so overlay pixels line up with viewport pixels. Does
        /// nothing while off stage, and on stage it expects a parent.
        /// </summary>
        public void AlignToViewport()
        {
            if (Stage != null)
            {
                Rectangle viewportRect = new Rectangle(0, 0, Stage.LocalViewport.Width, Stage.LocalViewport.Height);
                viewportRect = Parent.GlobalToLocal(viewportRect);

                ScaleX = 1.0f;
                ScaleY = 1.0f;
                X = viewportRect.X;
                Y = viewportRect.Y;
            }
        }

        public Position Align
        {
            get
            {
                return _align;
            }
            // The setter only stores the value and flags realignment, and the move itself happens
            // in the next Advance.
            set
            {
                _align = value;
                _needsRealignment = true;
            }
        }

        /// <summary>
        /// Mouse input is disabled on the clip and its children so the overlay does not react to
        /// the pointer. Alignment waits until the clip reaches the stage.
        /// </summary>
        public AIVisualiser(Position align = Position.TopLeft, bool customField = false)
        {
            MouseEnabled = MouseChildren = false;
            _align = align;

            AddedToStage += OnAddedToStage;
        }

        /// <summary>
        /// Stacks a text line below the earlier ones of this frame. The new field is found again
        /// through lineCount, which matches its index because the list and the counter are reset
        /// together in Advance and grow together here and in TextLoc.
        /// </summary>
        public void AddString(string text, Color32 textColour)
        {
            _extendedTextFields.Add(new Textfield
            {
                AntiSpillType = AntiSpillType.KEEP_WIDTH_AND_HEIGHT,
                TextColor32 = textColour,
                FontSize = 16,
                Width = StatsWidth,
                X = 10,
                Y = 10 + (lineCount * extendableValueSpacing)
            });
            AddChild(_extendedTextFields[_extendedTextFields.Count - 1]);
            _extendedTextFields[lineCount].Text = text;
            lineCount++;
        }

        /// <summary>
        /// Places a label at an explicit pixel position in the clip's coordinates, sharing the list
        /// and counter with AddString so indices stay in step when both are used.
        /// </summary>
        public void TextLoc(string text, Color32 textColour, float posX, float posY)
        {
            _extendedTextFields.Add(new Textfield
            {
                AntiSpillType = AntiSpillType.KEEP_WIDTH_AND_HEIGHT,
                TextColor32 = textColour,
                FontSize = 16,
                Width = StatsWidth,
                X = posX,
                Y = posY
            });
            AddChild(_extendedTextFields[_extendedTextFields.Count - 1]);
            _extendedTextFields[lineCount].Text = text;
            lineCount++;
        }

        /// <summary>
        /// Runs every frame. The order matters: alignment and bounds are refreshed before any
        /// drawing, the static layers are built before the heat map is updated, and the dynamic
        /// layer is cleared before the render passes refill it.
        /// </summary>
        public override void Advance(ref TimeSpan dt)
        {
            if (_needsRealignment)
            {
                _needsRealignment = false;
                AlignToViewport();
            }

            // Keeps the overlay above its siblings: when it is not the last child, adding it again
            // moves it to the end of the parent's child list.
            if (Parent != null)
            {
                if (Parent.GetChildIndex(this) < Parent.NumChildren - 1)
                {
                    Parent.AddChild(this);
                }
            }

            // Labels are rebuilt from scratch each frame, so the previous frame's text fields are
            // dropped before any render pass adds new ones.
            lineCount = 0;

            _extendedTextFields.Clear();
            RemoveAllChildren();

            if (Stage != null)
            {
                StatsWidth = (int)Stage.LocalViewport.Width;
                StatsHeight = (int)Stage.LocalViewport.Height;
            }

            // Must come before drawing, because every coordinate mapping below divides by the
            // bounds this refreshes, and it reads Stage, so Advance expects to be on stage.
            UpdateDimensions();

            // The static layers are built once. The flag is set only when the nav mesh returned
            // triangles, so until then the nav mesh build runs again every frame, reusing the
            // game object and draw components made on the first pass.
            if (!navMeshVerticesConverted)
            {
                // First pass only: creates the game object and the three layers and fills the heat
                // map grid. The heat map is not cleared again, so its colours build up across
                // frames.
                if (navMeshObj == null)
                {
                    SetupNavMeshObject();
                    debugDrawStaticNavMesh = navMeshObj.AddComponent<DebugDrawScreenSpaceComponent>();
                    debugDrawStaticNavMesh.InitDrawing("Static AI nav mesh");

                    debugDraw = navMeshObj.AddComponent<DebugDrawScreenSpaceComponent>();
                    debugDraw.InitDrawing("Dynamic AI mesh");

                    debugDrawHeatMap = navMeshObj.AddComponent<DebugDrawScreenSpaceComponent>();
                    debugDrawHeatMap.InitDrawing("Heat map");
                    // Layer order puts the nav mesh lowest, the heat map above it and the
                    // per-frame shapes on top.
                    debugDrawStaticNavMesh.RenderLayer = DebugDrawScreenSpaceComponent.RenderLayerEnum.RL_1;
                    debugDrawHeatMap.RenderLayer = DebugDrawScreenSpaceComponent.RenderLayerEnum.RL_2;
                    debugDraw.RenderLayer = DebugDrawScreenSpaceComponent.RenderLayerEnum.RL_maxOrder;

                    debugDrawHeatMap.ClearData();
                    BuildHeatMapVertices();
                    debugDrawHeatMap.FinaliseData();
                }

                debugDrawStaticNavMesh.ClearData();
                BuildNavMeshVertices();
                debugDrawStaticNavMesh.FinaliseData();

            }

            // Recolours the cells under bots, then finalises again so the changed vertex colours
            // are drawn.
            UpdateHeatMap();
            debugDrawHeatMap.FinaliseData();

            // The dynamic layer is emptied and refilled each frame. Each pass sets the line colour
            // and width it needs, since those settings carry over between calls on the same
            // component.
            debugDraw.ClearData();
            RenderPlayerPaths();
            RenderHazardArea();
            RenderInteractibles();
            RenderPlayerPositions();
            RenderTargets();
            RenderOffMeshLinks();
            debugDraw.FinaliseData();
        }
        /// <summary>
        /// Keeps NeedsAdvance set so Advance runs every frame.
        /// </summary>
        [Obsolete("Use EnterFrame event instead")]
        protected override void UpdateNeedsAdvance()
        {
            NeedsAdvance = true;
        }


        /// <summary>
        /// Reads the level bounds each frame and falls back to a 0..500 square on both axes when
        /// the level has no config. With the fallback, X = 125 maps to (125 - 0) / 500 = 0.25.
        /// </summary>
        private void UpdateDimensions()
        {
            Game.Components.Sim.LevelConfigComponent levelConfig = world.GetGlobalComponent<Game.Components.Sim.LevelConfigComponent>();
            if (levelConfig != null)
            {
                mapMinX = levelConfig.LevelMapBounds.MinEdge.X;
                mapMinZ = levelConfig.LevelMapBounds.MinEdge.Z;

                mapMaxX = levelConfig.LevelMapBounds.MaxEdge.X;
                mapMaxZ = levelConfig.LevelMapBounds.MaxEdge.Z;

                mapDistX = levelConfig.LevelMapBounds.Extent.X;
                mapDistZ = levelConfig.LevelMapBounds.Extent.Z;
            }
            else
            {
                mapMinX = 0f;
                mapMinZ = 0f;
                mapMaxX = 500f;
                mapMaxZ = 500f;
                mapDistX = 500f;
                mapDistZ = 500f;
            }

            viewportWidth = Stage.LocalViewport.Width;
            viewportHeight = Stage.LocalViewport.Height;

        }

        /// <summary>
        /// Draws a ten-sided marker at each bot, white when alive and red when dead, with three
        /// text lines above it. With min X 0, an extent of 500 and a 1280-wide viewport, X = 250
        /// gives 0.5 * 1280 = 640, so the name line starts at X 605 and 65 pixels above the bot's
        /// Y.
        /// </summary>
        private void RenderPlayerPositions()
        {
            debugDraw.LineWidthScale = 1f;
            debugDraw.RenderType = DebugDrawScreenSpaceComponent.RenderTypeEnum.RT_WIREFRAME;

            foreach (AiData data in AiDataList)
            {
                Color32 colour;
                if (data.isAlive)
                {
                    colour = Color32.White;
                    debugDraw.LineColor = Color32.White;
                }
                else
                {
                    colour = Color32.Red;
                    debugDraw.LineColor = Color32.Red;
                }
                float barXPos = (data.Location.X - mapMinX) / mapDistX;
                float barZPos = (data.Location.Z - mapMinZ) / mapDistZ;

                debugDraw.AddNSided(barXPos, barZPos, 0.01f, 0.01f, 10);

                barXPos = (data.Location.X - mapMinX) / mapDistX * viewportWidth;
                barZPos = (data.Location.Z - mapMinZ) / mapDistZ * viewportHeight;

                TextLoc(data.Name + " (" + data.WeaponName + ")", colour, barXPos - 35, barZPos - 65);
                TextLoc(data.BotType, colour, barXPos - 35, barZPos - 50);
                TextLoc(data.BotState.ToString() + ", " + data.PlayerMovementState.ToString(), colour, barXPos - 35, barZPos - 35);
            }
        }

        /// <summary>
        /// Draws a green line from each bot to its target in the same 0..1 map space as the
        /// markers.
        /// </summary>
        private void RenderTargets()
        {
            debugDraw.LineColor = Color32.Green;
            debugDraw.LineWidthScale = 1f;

            foreach (AiData data in AiDataList)
            {
                if (data.hasTarget)
                {
                    float XPos = (data.Location.X - mapMinX) / mapDistX;
                    float ZPos = (data.Location.Z - mapMinZ) / mapDistZ;

                    float tXPos = (data.TargetLocation.X - mapMinX) / mapDistX;
                    float tZPos = (data.TargetLocation.Z - mapMinZ) / mapDistZ;

                    debugDraw.AddLine(XPos, ZPos, tXPos, tZPos);
                }

            }
        }

        /// <summary>
        /// Draws each path as blue segments, with a small blue box at each segment start and a cyan
        /// box on the final waypoint. The loop ends at Count - 2, so fewer than two waypoints draw
        /// nothing. Three waypoints draw two segments, blue boxes on waypoints 0 and 1 and a cyan
        /// box on waypoint 2. Blue is set again each step because the cyan box changes the line
        /// colour.
        /// </summary>
        private void RenderPlayerPaths()
        {
            foreach (AiData data in AiDataList)
            {
                if (data.pathWaypoints != null)
                {
                    for (int i = 0; i <= data.pathWaypoints.Count - 2; i++)
                    {
                        float Ax = (data.pathWaypoints[i].X - mapMinX) / mapDistX;
                        float Az = (data.pathWaypoints[i].Z - mapMinZ) / mapDistZ;
                        float Bx = (data.pathWaypoints[i + 1].X - mapMinX) / mapDistX;
                        float Bz = (data.pathWaypoints[i + 1].Z - mapMinZ) / mapDistZ;

                        debugDraw.LineColor = Color32.Blue;
                        debugDraw.LineWidthScale = 1f;
                        debugDraw.AddBox(Ax, Az, 0.004f, 0.004f);

                        debugDraw.AddLine(Ax, Az, Bx, Bz);
                        if (i == data.pathWaypoints.Count - 2)
                        {
                            debugDraw.LineColor = Color32.Cyan;
                            debugDraw.AddBox(Bx, Bz, 0.004f, 0.004f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Root-level object at the world origin that carries the draw components, marked so it is
        /// not saved with the world.
        /// </summary>
        private void SetupNavMeshObject()
        {
            navMeshObj = world.Root.AddGameObject(null, "NavMeshDebug", new Vector3(0, 0, 0));
            navMeshObj.CanSave = false;
        }

        /// <summary>
        /// Maps each nav mesh vertex into map space, with world X and Z in the point's X and Y, the
        /// layer depth in Z, and a dark translucent colour. Only a non-null array marks the build
        /// done. Expects the world to have a NavMeshComponent.
        /// </summary>
        private void BuildNavMeshVertices()
        {
            NavMeshComponent navMeshComponent = world.GetGlobalComponent<NavMeshComponent>();
            Vector3[] navMeshTriangles = navMeshComponent.GetNavMeshTriangles();

            Color32 colour = new Color32(64, 64, 64, 64);

            float barZPos = debugDrawStaticNavMesh.RenderLayerZ;

            if (navMeshTriangles != null)
            {
                for (int i = 0; i < navMeshTriangles.Length; i++)
                {
                    Vector3 pos;
                    pos.X = (navMeshTriangles[i].X - mapMinX) / mapDistX;
                    pos.Y = (navMeshTriangles[i].Z - mapMinZ) / mapDistZ;
                    pos.Z = barZPos;

                    debugDrawStaticNavMesh.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));
                }

                navMeshVerticesConverted = true;
            }

        }

        /// <summary>
        /// Covers 0..1 with a grid of cells, each two triangles of six vertices: (x, y), (x, y+h),
        /// (x+w, y+h), then (x, y), (x+w, y+h), (x+w, y). Cells are emitted row by row, so cell (i,
        /// j) starts at point (j * numHeatMapCellsW + i) * 6, the layout UpdateHeatMap indexes
        /// into.
        /// </summary>
        private void BuildHeatMapVertices()
        {
            Vector3 pos;
            pos.Z = debugDrawHeatMap.RenderLayerZ;
            Color32 colour = new Color32(0, 128, 128, 0);

            float colW = 1f / numHeatMapCellsW;
            float colH = 1f / numHeatMapCellsH;

            for (int j = 0; j < numHeatMapCellsH; j++)
            {
                for (int i = 0; i < numHeatMapCellsW; i++)
                {
                    float posX = i * colW;
                    float posY = j * colH;

                    pos.X = posX;
                    pos.Y = posY;
                    debugDrawHeatMap.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));
                    pos.X = posX;
                    pos.Y = posY + colH;
                    debugDrawHeatMap.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));
                    pos.X = posX + colW;
                    pos.Y = posY + colH;
                    debugDrawHeatMap.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));

                    pos.X = posX;
                    pos.Y = posY;
                    debugDrawHeatMap.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));
                    pos.X = posX + colW;
                    pos.Y = posY + colH;
                    debugDrawHeatMap.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));
                    pos.X = posX + colW;
                    pos.Y = posY;
                    debugDrawHeatMap.screenSpacePoints.Add(new DebugDrawScreenSpaceComponent.DebugPoint(pos, colour));
                }

            }
        }

        /// <summary>
        /// Finds the grid cell under each bot and steps its colour. Cell i = 3, j = 2 on a 100-wide
        /// grid starts at 2 * 100 * 6 + 3 * 6 = 1218. The range check skips bots outside the
        /// bounds, but a fraction just below 0, such as -0.005, truncates toward zero and lands in
        /// cell 0.
        /// </summary>
        private void UpdateHeatMap()
        {
            DebugDrawScreenSpaceComponent.DebugPoint dbgPoint = new DebugDrawScreenSpaceComponent.DebugPoint();
            foreach (AiData data in AiDataList)
            {
                float posX = (data.Location.X - mapMinX) / mapDistX;
                float posY = (data.Location.Z - mapMinZ) / mapDistZ;

                int idxW = (int)(posX * numHeatMapCellsW);
                int idxH = (int)(posY * numHeatMapCellsH);

                if (idxW >= 0 && idxW < numHeatMapCellsW && idxH >= 0 && idxH < numHeatMapCellsH)
                {
                    int index = idxH * numHeatMapCellsW * 6 + idxW * 6;
                    // The colour is read from the cell's first vertex and written to all six
                    // vertices, which keeps each cell uniform.
                    Color32 colour = debugDrawHeatMap.screenSpacePoints[index].Color;
                    // A is set to 200 on every visit, so a cell shows once any bot has stood in
                    // it.
                    colour.A = 200;

                    // One step per bot per frame. While B is strictly between 0 and 255, B and G
                    // each rise by one, and when B reaches 255 it wraps to 0. From then on G falls
                    // by one and R rises by one per visit, stopping at 0 and 255. Several bots in
                    // one cell step it several times in a frame.
                    if (colour.B > 0 && colour.B < 255)
                    {
                        colour.B++;
                        colour.G++;
                        if (colour.B > 254) { colour.B = 0; }
                    }
                    else
                    {
                        if (colour.G > 0) { colour.G--; }
                        if (colour.R < 255) { colour.R++; }

                    }

                    for (int j = 0; j < 6; j++)
                    {
                        dbgPoint = debugDrawHeatMap.screenSpacePoints[index + j];
                        dbgPoint.Color = colour;
                        debugDrawHeatMap.screenSpacePoints[index + j] = dbgPoint;
                    }

                }
            }
        }

        /// <summary>
        /// Draws the hazard centre as a 20-sided shape with a fixed 3-unit radius, white line and
        /// red fill, plus a second one at the current radius while the hazard is active. Sizes are
        /// diameters in map space: radius 3 over an extent of 500 gives 2 * 0.006 = 0.012.
        /// </summary>
        private void RenderHazardArea()
        {
            HazardAreaComponent hazardAreaComponent = HazardAreaComponent.GetHazardAreaComponent(world);
            debugDraw.LineColor = Color32.Red;
            debugDraw.LineWidthScale = 1f;
            debugDraw.RenderType = DebugDrawScreenSpaceComponent.RenderTypeEnum.RT_WIREFRAME;

            if (hazardAreaComponent != null)
            {
                float hazardRadius = 3f;
                float XPos = (hazardAreaComponent.WorldPosition.X - mapMinX) / mapDistX;
                float ZPos = (hazardAreaComponent.WorldPosition.Z - mapMinZ) / mapDistZ;
                float width = hazardRadius / mapDistX;
                float height = hazardRadius / mapDistZ;

                debugDraw.LineColor = Color32.White;
                debugDraw.FillColor = Color32.Red;
                debugDraw.AddNSided(XPos, ZPos, width * 2, height * 2, 20);

                if (hazardAreaComponent.IsHazzardActivated == true)
                {
                    hazardRadius = hazardAreaComponent.GetCurrentRadius();
                    width = hazardRadius / mapDistX;
                    height = hazardRadius / mapDistZ;
                    debugDraw.AddNSided(XPos, ZPos, width * 2, height * 2, 20);
                }
            }
        }

        /// <summary>
        /// Marks each active InteractableVolume with a small triangle coloured by interaction type.
        /// Types not named in the switch keep whatever line colour was last set.
        /// </summary>
        private void RenderInteractibles()
        {
            debugDraw.LineWidthScale = 1f;
            debugDraw.RenderType = DebugDrawScreenSpaceComponent.RenderTypeEnum.RT_WIREFRAME;

            IEnumerable<InteractableVolume> interactables = world.Root.AllActiveComponents.OfType<InteractableVolume>();
            foreach (InteractableVolume i in interactables)
            {
                float XPos = (i.WorldPosition.X - mapMinX) / mapDistX;
                float ZPos = (i.WorldPosition.Z - mapMinZ) / mapDistZ;

                switch (i.InteractionType)
                {
                    case InteractionType.Chest: debugDraw.LineColor = Color32.White; break;
                    case InteractionType.Grind_Rail: debugDraw.LineColor = Color32.Blue; break;
                    case InteractionType.Jump_ladder: debugDraw.LineColor = Color32.Cyan; break;
                    case InteractionType.Weapon_Pickup:
                    case InteractionType.Equipment_Pickup:
                    case InteractionType.Consumable_Pickup:
                        debugDraw.LineColor = Color32.Red;
                        break;
                };

                debugDraw.AddNSided(XPos, ZPos, 0.006f, 0.006f, 3);

            }
        }

        /// <summary>
        /// Collects the links of every active off-mesh link provider into an array and draws each
        /// one as a yellow line, 1.5 wide, from its start to its end.
        /// </summary>
        private void RenderOffMeshLinks()
        {
            var pathLinks = world.Root.AllActiveComponents
                .OfType<NavMeshComponent.IOffMeshLinkProvider>()
                .SelectMany(x => x.GetLinks())
                .ToArray();

            debugDraw.LineColor = Color32.Yellow;
            debugDraw.LineWidthScale = 1.5f;

            foreach (var l in pathLinks)
            {
                var link = l;

                float Ax = (link.Start.X - mapMinX) / mapDistX;
                float Az = (link.Start.Z - mapMinZ) / mapDistZ;
                float Bx = (link.End.X - mapMinX) / mapDistX;
                float Bz = (link.End.Z - mapMinZ) / mapDistZ;

                debugDraw.AddLine(Ax, Az, Bx, Bz);

            }
        }

        /// <summary>
        /// Subscribes to removal and resize only while on stage and drops the add handler, so
        /// repeated adds do not stack handlers. OnRemovedFromStage reverses this.
        /// </summary>
        private void OnAddedToStage(object sender, EventArgs e)
        {
            _needsRealignment = true;

            AddedToStage -= OnAddedToStage;
            RemovedFromStage += OnRemovedFromStage;
            Stage.StageResized += OnStageResize;
        }

        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            AddedToStage += OnAddedToStage;
            RemovedFromStage -= OnRemovedFromStage;
            Stage.StageResized -= OnStageResize;
        }

        private void OnStageResize(object sender, EventArgs e)
        {
            // Realignment is deferred to the next Advance.
            _needsRealignment = true;
        }

        /// <summary>
        /// Sets a field by token. Level 0 picks a field of this class, and higher levels go to the
        /// base class with the level lowered by one. Token 0x13 goes through the Align setter and
        /// so also flags realignment, while 0x08 writes _align directly. Unknown tokens throw
        /// FastAccessException, and a value of the wrong type fails its cast.
        /// </summary>
        void global::Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) { if (level != 0) base.SetFastValue(token, level - 1, value); else switch (token) { case 0x01: extendableValueSpacing = (int)value; break; case 0x02: lineCount = (int)value; break; case 0x03: StatsWidth = (int)value; break; case 0x04: StatsHeight = (int)value; break; case 0x05: navMeshVerticesConverted = (bool)value; break; case 0x06: _needsRealignment = (bool)value; break; case 0x07: _extendedTextFields = (global::System.Collections.Generic.List<global::Ixtarex.Engine.UI.Flash.Text.Textfield>)value; break; case 0x08: _align = (global::Game.Components.Utils.AIVisualiser.AIVisualiser.Position)value; break; case 0x09: mapMinX = (float)value; break; case 0x0A: mapMaxX = (float)value; break; case 0x0B: mapDistX = (float)value; break; case 0x0C: mapMinZ = (float)value; break; case 0x0D: mapMaxZ = (float)value; break; case 0x0E: mapDistZ = (float)value; break; case 0x0F: viewportWidth = (float)value; break; case 0x10: viewportHeight = (float)value; break; case 0x11: numHeatMapCellsW = (int)value; break; case 0x12: numHeatMapCellsH = (int)value; break; case 0x13: Align = (global::Game.Components.Utils.AIVisualiser.AIVisualiser.Position)value; break; default: throw new global::Ixtarex.Aspects.FastAccessException(token); } }
        /// <summary>
        /// Reads a field by the same token table as SetFastValue, boxing value types.
        /// </summary>
        object global::Ixtarex.Aspects.IFastAccess.GetFastValue(int token, int level) { return level != 0 ? base.GetFastValue(token, level - 1) : token switch { 0x01 => (object)extendableValueSpacing, 0x02 => (object)lineCount, 0x03 => (object)StatsWidth, 0x04 => (object)StatsHeight, 0x05 => (object)navMeshVerticesConverted, 0x06 => (object)_needsRealignment, 0x07 => _extendedTextFields, 0x08 => (object)_align, 0x09 => (object)mapMinX, 0x0A => (object)mapMaxX, 0x0B => (object)mapDistX, 0x0C => (object)mapMinZ, 0x0D => (object)mapMaxZ, 0x0E => (object)mapDistZ, 0x0F => (object)viewportWidth, 0x10 => (object)viewportHeight, 0x11 => (object)numHeatMapCellsW, 0x12 => (object)numHeatMapCellsH, 0x13 => (object)Align, _ => throw new global::Ixtarex.Aspects.FastAccessException(token), }; }
        /// <summary>
        /// Maps a type-and-member key to a token. The attribute locks the static method, so the
        /// table is built once, on the first call. A key found here gets the level in bits 24 and
        /// up: lineCount (0x02) at level 1 gives 0x01000002. A missing key is resolved by MovieClip
        /// with the level raised by one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int chn(global::Ixtarex.Aspects.FastTokenKey fastTokenKey, int level) {
            if (__FastAccessMap == null) __FastAccessMap = new global::System.Collections.Generic.Dictionary<global::Ixtarex.Aspects.FastTokenKey, int>(19) { { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "extendableValueSpacing"), 0x01 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "lineCount"), 0x02 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "StatsWidth"), 0x03 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "StatsHeight"), 0x04 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "navMeshVerticesConverted"), 0x05 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "_needsRealignment"), 0x06 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "_extendedTextFields"), 0x07 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "_align"), 0x08 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "mapMinX"), 0x09 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "mapMaxX"), 0x0A }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "mapDistX"), 0x0B }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "mapMinZ"), 0x0C }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "mapMaxZ"), 0x0D }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "mapDistZ"), 0x0E }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "viewportWidth"), 0x0F }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "viewportHeight"), 0x10 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "numHeatMapCellsW"), 0x11 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "numHeatMapCellsH"), 0x12 }, { new global::Ixtarex.Aspects.FastTokenKey("[Game.dll]Game.Components.Utils.AIVisualiser.AIVisualiser", "Align"), 0x13 } }; if (!global::Game.Components.Utils.AIVisualiser.AIVisualiser.__FastAccessMap.TryGetValue(fastTokenKey, out int token)) token = global::Ixtarex.Engine.UI.Flash.Display.MovieClip.GetFastToken(fastTokenKey, level + 1); else token |= level << 24; return token;
        }
    }
}
