/*
 * Runs building mode: on clients it preloads object pools for the database's piece and brush
 * templates, listens to UI bridge sponsor requests and to the local controllable's movement, and
 * turns mouse input into placing, removing, rotating and cycling a brush. The brush is a game
 * object under the BuildingPieces container that follows the controller's world transform shifted
 * by CenterOffset. Placing charges the local player record's energy by the sponsor item's cost,
 * spawns the piece template and records it in blocks by network id. Pieces queued through
 * DestroyPiece are destroyed on every constant update. OnCreate has to run first, because the
 * input and bridge handlers use the database, collision provider and container it sets.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.Sequences;
using static Ixtarex.Engine.InputManager;
using DBGame;
using Ixtarex.Engine.Sequences.Nodes;
using Game;
using Ixtarex.Engine.PhysX;
using Ixtarex.Util;
using UserInterface.BridgeTypes;
using SharedComponents.UserInterface;
using UserInterface;
using System.Runtime.CompilerServices;

namespace TORBELIX.sim
{
    [Component("BuildingMode/BuildingManager", false)]
    public class BuildingManagerComponent : Component, IDisposable
    {
        /// <summary>
        /// Name of the root child that holds pieces, brushes and pools; OnCreate reuses an existing
        /// child with this name before creating one.
        /// </summary>
        public const string BUILDINGPIECES = "BuildingPieces";

        // *****************************************************
        //
        // CONSTANTS and VARIABLES
        //
        // *****************************************************

        private GameObject blocksContainer = null;
        /// <summary>
        /// Every pool CreatePool adds to the container is also kept here.
        /// </summary>
        private List<ObjectPoolComponent> objectPoolsList = new List<ObjectPoolComponent>();
        /// <summary>
        /// Pieces waiting for DoDestroyPiece; DestroyPiece keeps entries unique so each piece is
        /// destroyed once.
        /// </summary>
        private List<BuildingPieceComponent> piecesToDestroy = new List<BuildingPieceComponent>();
        /// <summary>
        /// Placed pieces keyed by network id: filled by PlacePiece, emptied by RemovePiece and
        /// DoDestroyPiece, cleared in OnStop.
        /// </summary>
        private Dictionary<int,GameObject> blocks = new Dictionary<int, GameObject>();

        private Ixtarex.Engine.InputManager.InputHook inputHook;
        /// <summary>
        /// Current local controllable; its position updates drive RefreshBrushPosition.
        /// </summary>
        private SpatialObject controller = null;
        /// <summary>
        /// A non-null brush means a brush object exists; brush and buildingBrush are always set and
        /// cleared together.
        /// </summary>
        BuildingBrushComponent brush = null;
        private UserInterface.GameBridgeComponent bridge = null;
        /// <summary>
        /// Sponsor item charged when the brush is placed; set by OnSelectSponsorItemRequested or
        /// GetNextBrush.
        /// </summary>
        DBGame.SponsorItem.ID sponsorItemID = default(DBGame.SponsorItem.ID);
        GameObject buildingBrush = null;
        /// <summary>
        /// Index into m_buildingBrushes; -1 makes the next GetNextBrush call pick index 0.
        /// </summary>
        int currentBrush = -1;

        public float PieceOffset { get; set; } = 0.5f;
        /// <summary>
        /// Added to the controller's translation; a controller at (10,0,10) puts the brush at
        /// (16,0,4).
        /// </summary>
        public Vector3 CenterOffset { get; set; } = new Vector3(6, 0, -6);
        /// <summary>
        /// Degrees per rotation step about the Y axis; RotateRight uses the negated value.
        /// </summary>
        public int RotationDegree { get; set; } = 90;

        private ICollisionHandler collisionProvider = null;
        private DBGame.Database databaseGame = null;
        private GameplaySessionComponent gameplay = null;

        // *****************************************************
        //
        // Component LifeCycle
        //
        // *****************************************************

        public override void OnActivate()
        {
            base.OnActivate();

            // The bridge, the controllable subscription and the initial item id are only set up on
            // clients.
            if (!this.World.IsServer())
            {
                bridge = this.GetBridge<UserInterface.GameBridgeComponent>();
                if (bridge != null)
                {
                    bridge.SelectSponsorItemRequested += OnSelectSponsorItemRequested;
                    bridge.SelectSponsorActionRequested += SelectSponsorActionRequested;
                }
                PlayerManagerComponent playerManager = World.LevelComponents.GetComponent<PlayerManagerComponent>();
                if (playerManager != null)
                {
                    playerManager.OnClientLocalControllableSynced += OnClientLocalControllableSynced;
                }
                // Same value DestroyCurrentPiece restores when a brush is dropped;
                // OnSelectSponsorItemRequested compares incoming ids against it.
                sponsorItemID = (DBGame.SponsorItem.ID)999999;
            }
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            // Mirrors OnActivate so that activating again does not attach each handler a second
            // time.
            if (!this.World.IsServer())
            {
                if (bridge != null)
                {
                    bridge.SelectSponsorItemRequested -= OnSelectSponsorItemRequested;
                    bridge.SelectSponsorActionRequested -= SelectSponsorActionRequested;
                }
                PlayerManagerComponent playerManager = World.LevelComponents.GetComponent<PlayerManagerComponent>();
                if (playerManager != null)
                {
                    playerManager.OnClientLocalControllableSynced -= OnClientLocalControllableSynced;
                }
            }
        }

        public override void OnStart()
        {
            if (!this.World.IsServer())
            {
                // Client mouse input goes to OnInputEvent; Dispose releases the hook.
                inputHook = new InputHook(OnInputEvent, 30u, this.World);
            }
            // Fetched on server and client alike; PlacePiece reads player records from it.
            gameplay = World.GetGlobalComponent<Game.GameplaySessionComponent>();
        }

        public override void OnStop()
        {
            base.OnStop();

            // Dispose runs first so a server flush of pending pieces still removes their entries
            // before the map is cleared.
            Dispose();
            blocks.Clear();
        }

        public void Dispose()
        {
            if (inputHook != null)
            {
                inputHook.Dispose();
                inputHook = null;
            }
            // Only the server flushes the destroy queue here; clients rely on OnConstantUpdate.
            if (this.World.IsServer())
            {
                DoDestroyPiece();
            }
        }

        public void DestroyPiece(BuildingPieceComponent piece)
        {
            if (!piecesToDestroy.Contains(piece))
            {
                piecesToDestroy.Add(piece);
            }
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            // Flushes queued destroys every constant update, on server and client.
            DoDestroyPiece();
        }

        public void RefreshBrushPosition()
        {
            if (!this.World.IsServer())
            {
                if (controller != null && brush != null)
                {
                    // The controller transform, moved by CenterOffset, is handed to the brush.
                    Transform t = controller.GameObject.WorldTransform;
                    t.Translation += CenterOffset;
                    brush.UpdateSimplePosition(t);
                }
            }
        }

        // *****************************************************
        //
        // Internal Methods
        //
        // *****************************************************

        protected override void OnCreate()
        {
            base.OnCreate();

            // Used for the mouse ray casts in OnInputEvent and LoadNewBuildingPiece.
            collisionProvider = (ICollisionHandler)this.World.GetPhysics();
            databaseGame = DatabaseGameExtensions.GetDatabaseGame(World);

            this.blocksContainer = World.Root.GetChildByName(BUILDINGPIECES, false);

            if (this.blocksContainer == null)
            {
                // Created with a null template, so it is an empty parent.
                this.blocksContainer = World.Root.AddGameObject((Ixtarex.Templates.TObject)null, BUILDINGPIECES);
            }

            // Placed pieces and pools under it are not saved with the world.
            blocksContainer.CanSave = false;

            if (!World.IsServer())
            {
                //Create pools for the pieces
                List<string> poolTemplateList = new List<string>();
                // One pool per distinct template: 20 instances for pieces, 1 for brushes; the
                // shared list means a template used by both gets only the first, 20-sized pool.
                foreach (DBGame.BuildingPiece piece in databaseGame.m_buildingPieces)
                {
                    if (!poolTemplateList.Contains(piece.m_pieceTemplate))
                    {
                        poolTemplateList.Add(piece.m_pieceTemplate);
                        CreatePool(blocksContainer, piece.m_pieceTemplate, 20);
                    }
                }
                foreach (DBGame.BuildingBrushe piece in databaseGame.m_buildingBrushes)
                {
                    if (!poolTemplateList.Contains(piece.m_brushTemplate))
                    {
                        poolTemplateList.Add(piece.m_brushTemplate);
                        CreatePool(blocksContainer, piece.m_brushTemplate, 1);
                    }
                }
            }
        }

        private void DoDestroyPiece()
        {
            if (piecesToDestroy.Count > 0)
            {
                foreach (BuildingPieceComponent item in piecesToDestroy)
                {
                    GameObject block = item.GameObject;
                    // The map entry is removed by network id before the object is destroyed.
                    blocks.Remove(block.GetNetworkId());
                    block.Destroy();
                }
                piecesToDestroy.Clear();
            }
        }

        private void OnClientLocalControllableSynced(PlayerRecordComponent prc, IControllable oldControllable, IControllable newControllable)
        {
            // Detaches from the previous controllable so only the current one moves the brush.
            if (controller != null)
            {
                controller.OnPositionUpdate -= OnPositionUpdate;
            }
            // A controllable that is not a SpatialObject leaves controller null, and the brush
            // stops following.
            controller = newControllable as SpatialObject;
            if (controller != null)
            {
                controller.OnPositionUpdate += OnPositionUpdate;
            }
        }

        private void OnPositionUpdate(Vector3 pos, ISpatial obj)
        {
            RefreshBrushPosition();
        }

        private Boolean PlacePiece(DBGame.SponsorItem.ID itemId, Int32 pieceId, Vector3 position, Quaternion rotation, Ixtarex.Engine.RemoteSource source = null)
        {
            // The record is looked up by the local client's formatted credential, so the local
            // player pays.
            String id = World.GetClient()?.Session()?.Credential.FormattedCredential;
            var record = gameplay.PlayerRecords[id];

            var itemData = databaseGame.Get(itemId);
            // With energy 5 and cost 8 nothing is spawned or tracked and energy stays 5; the
            // method still returns true.
            if (record.Energy < itemData.m_energyCost)
            {
                return true;
            }

            // The tracking event receives the energy from before the deduction.
            World.RaiseEvent<GameTrackingComponent.SpectatorItemUsedArgs>(GameTrackingComponent.SpectatorActionEvent, new GameTrackingComponent.SpectatorItemUsedArgs(record.fedId, position.X, position.Y, itemData, record.Energy));
            record.Energy -= itemData.m_energyCost;

            // pieceId comes from brush.Piece; its database entry supplies the template to spawn.
            DBGame.BuildingPiece selection = databaseGame.Get((DBGame.BuildingPiece.ID)pieceId);

            var piece = blocksContainer.AddGameObjectFromFile(selection.m_pieceTemplate, position: position, rotation: rotation);
            // Stored by network id so RemovePiece and DoDestroyPiece can find it later.
            blocks[piece.GetNetworkId()] = piece;
            return true;
        }

        private void RemovePiece(int id)
        {
            // Ignores ids not in the map, for example a piece not placed through PlacePiece.
            if (blocks.TryGetValue(id, out GameObject blockToDestroy))
            {
                blocks.Remove(id);
                blockToDestroy.Destroy();
            }
        }

        private Boolean OnInputEvent(InputEvent inputEvent)
        {
            switch (inputEvent.eventType)
            {
                case InputEventType.Mouse_Button_Down:
                    MouseEvent mouseEvent = (MouseEvent)inputEvent;
                    
                    // Left click removes the piece under the cursor when no brush exists,
                    // otherwise places the brush.
                    if (mouseEvent.button == MouseButton.Left)
                    {
                        //Remove existing item
                        if (brush == null)
                        {
                            // The click point becomes a world ray using the screen render target
                            // size.
                            Line3 ray = this.World.MainCamera.ScreenToWorld(new Vector2(mouseEvent.pointX, mouseEvent.pointY), new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
                            CollisionResult collision = collisionProvider.CollideClosestWithLine(ray, (CollisionMask)SharedCollisionMask.BUILDING_MASK);
                            // Only a collider whose user data is a BuildingPieceComponent counts;
                            // any other hit returns false.
                            if (collision.Collided && collision.Collider is ColliderComponent coll && coll.UserData is BuildingPieceComponent hit)
                            {
                                RemovePiece(hit.GameObject.GetNetworkId());
                                return true;
                            }
                            return false;
                        }

                        //Add new item ( brush )
                        PlacePiece(sponsorItemID, (Int32)brush.Piece, brush.GameObject.WorldPosition, brush.GameObject.WorldRotation);
                        return true;
                    }
                    else if (mouseEvent.button == MouseButton.Middle)
                    {
                        // Middle click with no brush restarts cycling at the first brush, placed
                        // at the clicked point; with a brush it drops it.
                        if (brush == null)
                        {
                            currentBrush = -1;
                            LoadNewBuildingPiece(new Vector2(mouseEvent.pointX, mouseEvent.pointY));
                        }
                        else
                        {
                            DestroyCurrentPiece();
                            return true;
                        }
                    }

                    // Middle click without a brush falls through to return false, even when a
                    // brush was loaded.
                    break;

                case InputEventType.Mouse_Wheel:
                    if (brush != null)
                    {
                        MouseEvent e = (MouseEvent)inputEvent;
                        // Wheel up rotates by RotationDegree; zero or negative wheel values swap
                        // to the next brush at the cursor.
                        if (e.wheel > 0)
                        {
                            brush.RotateBrush(Quaternion.FromAngleAxis(Angle.FromDegrees(RotationDegree), new Vector3(0, 1, 0)));
                        }
                        else
                        {
                            // LoadNewBuildingPiece drops the current brush first, then
                            // GetNextBrush sets a new sponsorItemID.
                            LoadNewBuildingPiece(new Vector2(e.pointX, e.pointY));
                        }
                    }
                    break;
            }

            return false;
        }

        private void SelectSponsorActionRequested(SponsorAction? action)
        {
            switch (action)
            {
                case SponsorAction.Place:
                    // Placement here requires the brush to report EnablePlacement.
                    if (brush != null && brush.EnablePlacement)
                    {
                        PlacePiece(sponsorItemID, (Int32)brush.Piece, brush.GameObject.WorldPosition, brush.GameObject.WorldRotation);
                    }
                    break;
                case SponsorAction.RotateLeft:
                    if (brush != null)
                    {
                        brush.RotateBrush(Quaternion.FromAngleAxis(Angle.FromDegrees(RotationDegree), new Vector3(0, 1, 0)));
                        // The brush is repositioned after rotating.
                        RefreshBrushPosition();
                    }
                    break;
                case SponsorAction.RotateRight:
                    if (brush != null)
                    {
                        brush.RotateBrush(Quaternion.FromAngleAxis(Angle.FromDegrees(-RotationDegree), new Vector3(0, 1, 0)));
                        RefreshBrushPosition();
                    }
                    break;
                default:
                    break;
            }
        }

        private void OnSelectSponsorItemRequested(SponsorItemData? itemId)
        {
            // Choosing the item already held keeps the current brush.
            if (itemId.HasValue && sponsorItemID == itemId.Value.id)
            {
                return;
            }
            // Any other choice, null included, drops the current brush first.
            DestroyCurrentPiece();
            if (itemId == null)
            {
                return;
            }

            var item = databaseGame.Get(itemId.Value.id);

            // Items of other types leave no brush, with sponsorItemID still reset.
            if (item.m_type != SponsorActionTypes.PLACE_ITEM)
            {
                return;
            }

            // The brush comes from the sponsor item's own template.
            buildingBrush = blocksContainer.AddGameObjectFromFile(item.m_template);
            brush = buildingBrush.GetComponent<BuildingBrushComponent>();
            brush.Init();
            sponsorItemID = itemId.Value.id;
            RefreshBrushPosition();
        }

        /// <summary>
        /// Wraps around: with 3 brushes the index goes 0,1,2,0. The item id is set to the sponsor
        /// item whose template is the brush's.
        /// </summary>
        private String GetNextBrush()
        {
            var db = databaseGame;
            if (currentBrush != db.m_buildingBrushes.Count - 1)
                currentBrush++;
            else
                currentBrush = 0;

            // The id is the list index of the first sponsor item whose template matches the brush;
            // FindIndex gives -1 when none does, and -1 is cast.
            sponsorItemID = (DBGame.SponsorItem.ID)db.m_sponsorItems.FindIndex(x => x.m_template == db.m_buildingBrushes[currentBrush].m_brushTemplate);
            return db.m_buildingBrushes[currentBrush].m_brushTemplate;
        }

        private void LoadNewBuildingPiece(Vector2 pos)
        {
            if (brush != null)
            {
                DestroyCurrentPiece();
            }
            Line3 ray = this.World.MainCamera.ScreenToWorld(pos, new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
            CollisionResult collision = collisionProvider.CollideClosestWithLine(ray, (CollisionMask)SharedCollisionMask.BUILDING_MASK);
            // With no hit no brush is created, although any old brush was already dropped and
            // currentBrush is unchanged.
            if (collision.Collided)
            {
                buildingBrush = blocksContainer.AddGameObjectFromFile(GetNextBrush(), position: collision.CollisionPoint);
                brush = buildingBrush.GetComponent<BuildingBrushComponent>();
                brush.Init();
            }
        }

        private void DestroyCurrentPiece()
        {
            if (brush != null)
            {
                buildingBrush.Destroy();
                buildingBrush = null;
                brush = null;
                // Back to the value set in OnActivate.
                sponsorItemID = (DBGame.SponsorItem.ID)999999;
            }
        }

        private void CreatePool(GameObject poolsContainer, String template, int count)
        {
            // Each pool is a component on the container, marked for preloading with count
            // instances.
            ObjectPoolComponent opc = poolsContainer.AddComponent<ObjectPoolComponent>();
            opc.TemplateName = template;
            opc.InitialSize = count;
            opc.IsForPreloading = true;
            objectPoolsList.Add(opc);
        }

    }
}
