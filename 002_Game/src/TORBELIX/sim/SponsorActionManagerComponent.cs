/*
 * Turns sponsor item requests into drops in the world. UI requests arrive through the bridge
 * event, are ray-cast from screen to world, and go in under the local client's credential; server
 * calls pass a player's ID directly. Both paths reach CreateItemInternal. It charges energy,
 * raises a tracking event, snaps the point to the ground and builds the drop under a shared
 * container. It then gives every ISponsorAction component on the drop its creator, target, scores
 * and a callback that credits score back to the creator. OnCreate sets every cached field and must
 * run before any of these calls.
 */
using DBGame;
using Game;
using TORBELIX.sim.Interactables;
using Ixtarex.Engine;
using SharedComponents.UserInterface;
using UserInterface;

namespace TORBELIX.sim
{
    public class SponsorActionManagerComponent : Component
    {
        /// <summary>
        /// OnCreate reuses an existing root child with this name before creating one, so all drops
        /// share one parent.
        /// </summary>
        const string SponsorDropsContainerName = "SponsorDrops";

        /// <summary>
        /// Post-incremented per drop, so names run SponsorDrop0, SponsorDrop1 and so on for this
        /// component.
        /// </summary>
        uint uniqueItemID = 0;
        GameObject SponsorDropsContainer;

        GameplaySessionComponent gameplay;
        Database databaseGame;
        ICollisionHandler collisionProvider;
        GameBridgeComponent bridge;

        public void UseItemServer(SponsorItem.ID itemId, Vector2 xz, Player playerId, bool deductCost)
        {
            CreateItemInternal(itemId, xz, playerId.ID, deductCost);
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            SponsorDropsContainer = World.Root.GetChildByName(SponsorDropsContainerName);
            if (SponsorDropsContainer == null)
            {
                SponsorDropsContainer = World.Root.AddGameObject(name: SponsorDropsContainerName);
            }

            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
            databaseGame = World.GetDatabaseGame();
            collisionProvider = (ICollisionHandler)World.GetPhysics();

            // Without a bridge no UI requests arrive, and UseItemServer is the only way to create
            // items.
            bridge = this.GetBridge<GameBridgeComponent>();
            if (bridge != null)
            {
                bridge.UseSponsorItemRequested += UISponsorItemUsed;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (bridge != null)
            {
                // Pairs with the subscription in OnCreate so the bridge holds no handler for a
                // destroyed component.
                bridge.UseSponsorItemRequested -= UISponsorItemUsed;
            }
        }

        void UseItemClient(SponsorItem.ID itemId, Vector2 xz, RemoteSource source = null)
        {
            // The null-conditional chain passes null as the player key when there is no client or
            // session.
            CreateItemInternal(itemId, xz, this.World.GetClient()?.Session()?.Credential.FormattedCredential, true);
        }

        void CreateItemInternal(SponsorItem.ID itemId, Vector2 xz, string playerId, bool deductCost)
        {
            // Player records are keyed by the same ID string that later becomes the drop's creator
            // ID.
            PlayerRecordComponent record = gameplay.PlayerRecords[playerId];

            SponsorItem item = databaseGame.Get(itemId);
            if (deductCost)
            {
                // Example: energy 30 against a cost of 50 returns with no event and no drop;
                // energy 80 leaves 30. With deductCost false the item is created whatever the
                // energy.
                if (record.Energy < item.m_energyCost)
                {
                    return;
                }
                record.Energy -= item.m_energyCost;
            }

            // Raised before the ground snap, so the use is reported even when no drop follows. It
            // carries the energy left after any deduction.
            World.RaiseEvent(GameTrackingComponent.SpectatorActionEvent,
                new GameTrackingComponent.SpectatorItemUsedArgs(record.fedId, xz.X, xz.Y, item, record.Energy));

            // The point starts at height 0 and is moved onto the ground. If that fails nothing is
            // spawned, though the energy is already spent.
            if (collisionProvider.SnapCoordToGround(new Vector3(xz.X, 0, xz.Y), out var position))
            {
                GameObject dropObject = null;
                string objectName = $"SponsorDrop{uniqueItemID++}"; //temp code to avoid object names in DMP being the same
                switch (item.m_type)
                {
                    case SponsorActionTypes.SponsorStateEffect:
                        // State effects are built from the item's template file.
                        dropObject = SponsorDropsContainer.AddGameObjectFromFile(item.m_template, objectName, position);
                        break;

                    case SponsorActionTypes.SponsorHoverItem:
                        // Hover items are an empty object carrying a spawner for a consumable
                        // named after the item.
                        dropObject = SponsorDropsContainer.AddGameObject(name: objectName, localPosition: position);
                        dropObject.AddComponent<GearSpawnerComponent>(GearPickupComponent.ItemType.Consumable, item.m_name);
                        break;
                }

                // Only item types handled in the switch above create an object; dropObject stays null
                // for any other type, and such items get no callbacks wired.
                if (dropObject == null)
                {
                    return;
                }
                var components = dropObject.GetComponents<Component>();
                foreach (var component in components)
                {
                    if (component is ISponsorAction action)
                    {
                        action.CreatedByID = playerId;
                        // The target is whichever player the creator is spectating at the moment
                        // of creation.
                        action.CreatedForID = gameplay.PlayerRecords[playerId].SpectatingID;
                        action.CreateScore = item.m_createScore;
                        action.SuccessScore = item.m_successScore;
                        // When the action later reports score, it is added to the creator's record
                        // through AddSponsorScore.
                        action.AddSponsorScore = AddSponsorScore;
                    }
                }
            }
        }

        void UISponsorItemUsed(SponsorItem.ID itemId, float x, float y)
        {
            SponsorItem item = databaseGame.Get(itemId);
            // Player effects skip the ray cast, and this handler creates nothing for them.
            if (item.m_type != SponsorActionTypes.SponsorPlayerEffect)
            {
                Line3 line = World.MainCamera.ScreenToWorld(new Vector2(x, y), new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
                // Every layer except walls is hit, so a click can reach ground or objects behind a
                // wall.
                var result = collisionProvider.CollideClosestWithLine(line, CollisionMask.All & ~CollisionMask.Walls);
                if (result.Collided)
                {
                    UseItemClient(itemId, result.CollisionPoint.Sizzle.XZ);
                    // Runs after any hit, even when CreateItemInternal returned early for lack of
                    // energy.
                    bridge.InvolveSponsor();
                }
            }
        }

        void AddSponsorScore(ISponsorAction sponsorAction, int score)
        {
            // Looks the creator up again by ID, so the score lands on whatever record holds that
            // key now.
            gameplay.PlayerRecords[sponsorAction.CreatedByID].SponsorScore += score;
        }
    }
}
