/*
 * Periodically drops sponsor items near each human (non-bot) player as if sent by spectators.
 * Player group events feed a list of humans, each with its own next drop time; a player leaves the
 * list when it becomes a bot, dies or is removed. After a start delay, OnUpdate spawns one
 * weighted random item at a random ring position around each due human and draws that player's
 * next time. Items are either building pieces spawned from their template on the ground, or
 * sponsor items handed to SponsorActionManagerComponent.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Game.Base;
using Game;
using Game.Components;
using DBGame;
using Ixtarex.Logs;
using Ixtarex.Aspects;

namespace TORBELIX.sim
{
    public class GhostActionSimulatorComponent : Component
    {
        #region Private Variables
        /// <summary>
        /// Per human player, the total world time at or after which its next drop happens.
        /// </summary>
        private struct HumanData
        {
            public Player player;
            public Time nextTime;
        }

        /// <summary>
        /// One weighted drop choice: when buildItem is set, sponsorItem is ignored.
        /// </summary>
        private struct ItemToInstantiate 
        {
            public SponsorItem.ID sponsorItem;
            public BuildingPiece buildItem;
            public float probability;
        }

        private List<HumanData> humans;
        private List<ItemToInstantiate> sponsorItems;
        private FastRandom random;
        private ICollisionHandler collisionHandler;

        private float dropsStartTimer;
        private float dropsStartTime;
        private float minDropTime;
        private float maxDropTime;
        private float minDropDistance;
        private float maxDropDistance;
        /// <summary>
        /// Sum of all entry probabilities, used to scale the random draw so weights need not add up
        /// to 1.
        /// </summary>
        private float totalSponsorItemProbability;
        #endregion

        #region Properties
        public bool ActionsEnabled { get; set; } = true;
        #endregion

        #region Component Methods

        public override void OnStart()
        {
            base.OnStart();

            humans = new List<HumanData>();
            sponsorItems = new List<ItemToInstantiate>();
            Database dbGame = World.GetDatabaseGame();
            random = new FastRandom();
            collisionHandler = (ICollisionHandler)World.GetPhysics();
            dropsStartTime = dbGame.m_globalGhostActionSimulator.m_startTime;
            minDropTime = dbGame.m_globalGhostActionSimulator.m_minDropTime;
            maxDropTime = dbGame.m_globalGhostActionSimulator.m_maxDropTime;
            minDropDistance = dbGame.m_globalGhostActionSimulator.m_minDropDistance;
            maxDropDistance = dbGame.m_globalGhostActionSimulator.m_maxDropDistance;

            InitSponsorItems(dbGame);

            ComponentGroup componentGroup = World.GetGroup<Player>();
            componentGroup.ComponentAdded += PlayerAdded;
            componentGroup.ComponentRemoved += PlayerRemoved;
        }

        public override void OnStop()
        {
            base.OnStop();

            // Each PlayerRemoved call removes the last entry through RemoveHuman and unsubscribes
            // its Died handler, so the loop empties the list.
            while(humans.Count != 0)
            {
                PlayerRemoved(humans[humans.Count - 1].player, null);
            }

            ComponentGroup componentGroup = World.GetGroup<Player>();
            componentGroup.ComponentAdded -= PlayerAdded;
            componentGroup.ComponentRemoved -= PlayerRemoved;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (!ActionsEnabled)
                return;

            // The start delay counts only frames where actions are enabled, because the early
            // return above skips this counter.
            if (dropsStartTimer < dropsStartTime)
            {
                dropsStartTimer += World.DeltaTime.Seconds;
            }
            else
            {
                for (int i = 0; i < humans.Count; i++)
                {
                    HumanData data = humans[i];

                    if (World.TotalTime >= data.nextTime)
                    {
                        ItemToInstantiate itemToInstantiate = GetRandomSponsorDrop();

                        Vector2 destination = GetRandomDropPosition(data.player);
                        if (itemToInstantiate.buildItem != null)
                        {
                            Vector3 instantiationPosition;
                            // The drop point is snapped to the ground by searching between heights
                            // 500 and -500; if no ground is found the piece is not spawned, but
                            // the player's next drop time is still rescheduled.
                            if (collisionHandler.SnapCoordToGround(new Vector3(destination.X, 0f, destination.Y), out instantiationPosition, 500, -500))
                                World.Root.AddGameObjectFromFile(itemToInstantiate.buildItem.m_pieceTemplate, position: instantiationPosition);
                        }
                        else
                        {
                            SponsorActionManagerComponent sponsorManager = World.GetGlobalComponent<SponsorActionManagerComponent>();
                            sponsorManager.UseItemServer(itemToInstantiate.sponsorItem, destination, data.player, false);
                        }

                        data.nextTime = World.TotalTime + GetRandomDropTime();
                        // HumanData is a struct, so the updated copy must be written back or the
                        // next time would be lost.
                        humans[i] = data;
                    }
                }
            }
        }

        #endregion

        #region Helpers
        private void PlayerAdded(Component component, ComponentGroup group)
        {
            Player player = (Player)component;

            player.IsBotSet += Player_IsBotSet;

            // Runs the bot check at once so a player who is already human starts receiving drops
            // without waiting for an IsBotSet event.
            Player_IsBotSet(player, player.IsBot);
        }

        private void PlayerRemoved(Component component, ComponentGroup group)
        {
            Player player = (Player)component;

            RemoveHuman(player);
        }

        private void Player_IsBotSet(Player player, bool value)
        {
            if (value)
            {
                RemoveHuman(player);
            }
            else
            {
                AddHuman(player);
            }
        }

        private void AddHuman(Player player)
        {
            HumanData data = new HumanData();
            data.player = player;
            // The first drop comes one random interval after the player is registered, not
            // immediately.
            data.nextTime = World.TotalTime + GetRandomDropTime();

            humans.Add(data);

            player.Died += Player_Died;
        }

        private bool RemoveHuman(Player player)
        {
            // Only the first matching entry is removed; the return value reports whether any was
            // found.
            for (int i = 0; i < humans.Count; i++)
            {
                if (humans[i].player == player)
                {
                    player.Died -= Player_Died;
                    humans.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        private Time GetRandomDropTime()
        {
            // A random value of 0.25 with a 10 to 30 second range gives a 15 second interval.
            float time = GameMath.Lerp(minDropTime, maxDropTime, random.NextFloat());
            return Time.FromSeconds(time);
        }

        private void InitSponsorItems(Database dbGame)
        {
            List<SponsorItem.ID> sponsorMoneyTypes = new List<SponsorItem.ID>();
            List<SponsorItem.ID> sponsorGiftTypes = new List<SponsorItem.ID>();

            SponsorItem.ID sponsorItemID = default(SponsorItem.ID);
            for (uint i = 0; i < dbGame.m_sponsorItems.Count; ++i)
            {
                if (dbGame.ToID(i, ref sponsorItemID))
                {
                    // IDs whose type is Gift go to sponsorMoneyTypes and are later matched to
                    // building pieces; all other IDs go to sponsorGiftTypes and are dropped
                    // through the sponsor manager.
                    if(dbGame.Get(sponsorItemID).m_type == SponsorActionTypes.Gift)
                    {
                        sponsorMoneyTypes.Add(sponsorItemID);
                    }
                    else
                    {
                        sponsorGiftTypes.Add(sponsorItemID);
                    }
                }
            }

            BuildingPiece.ID buildingPieceId = default(BuildingPiece.ID);
            BuildingBrushe.ID brusheId = default(BuildingBrushe.ID);
            SponsorActionManagerProbabilitie.ID probabilityID = default(SponsorActionManagerProbabilitie.ID);
            for(int i = 0; i < dbGame.m_buildingPieces.Count; i++)
            {
                dbGame.ToID((uint)i, ref buildingPieceId);

                BuildingPiece piece = dbGame.Get(buildingPieceId);
                dbGame.Find(buildingPieceId, out brusheId);
                BuildingBrushe brushe = dbGame.Get(brusheId);

                foreach(SponsorItem.ID id in sponsorMoneyTypes)
                {
                    SponsorItem sponsorItemType = dbGame.Get(id);
                    // A building piece is added once for each matching ID whose brush template
                    // equals that ID's template and which has a probability record.
                    if(sponsorItemType.m_template == brushe.m_brushTemplate)
                    {
                        if (dbGame.Find(id, out probabilityID))
                        {
                            SponsorActionManagerProbabilitie probability = dbGame.Get(probabilityID);
                            totalSponsorItemProbability += probability.m_probability;

                            ItemToInstantiate specialItemToInstantiate = new ItemToInstantiate();
                            specialItemToInstantiate.buildItem = piece;
                            specialItemToInstantiate.probability = probability.m_probability;
                            sponsorItems.Add(specialItemToInstantiate);
                        }
                    }
                }
            }

            SponsorActionManagerProbabilitie.ID giftProbabilityID = default(SponsorActionManagerProbabilitie.ID);
            foreach (SponsorItem.ID id in sponsorGiftTypes)
            {
                // Entries without a probability record are left out of both the list and the
                // total.
                if (dbGame.Find(id, out giftProbabilityID))
                {
                    SponsorActionManagerProbabilitie probability = dbGame.Get(giftProbabilityID);
                    totalSponsorItemProbability += probability.m_probability;

                    ItemToInstantiate sponsorGiftToInstantiate = new ItemToInstantiate();
                    sponsorGiftToInstantiate.sponsorItem = id;
                    sponsorGiftToInstantiate.probability = probability.m_probability;
                    sponsorItems.Add(sponsorGiftToInstantiate);
                }
            }

        }

        private ItemToInstantiate GetRandomSponsorDrop()
        {
            float iterativeProb = 0;
            // Roulette selection: with weights 1 and 3, the total is 4, and a random value of 0.5
            // gives 2; the running sum 1 is below 2, then 4 reaches it, so the second entry is
            // chosen.
            float randomValue = totalSponsorItemProbability * random.NextFloat();
            // Indexing entry 0 requires at least one configured drop; if rounding leaves the
            // running sum short, the last entry is returned.
            ItemToInstantiate lastSponsor = sponsorItems[0];
            for (int i = 0; i < sponsorItems.Count; ++i)
            {
                lastSponsor = sponsorItems[i];
                iterativeProb += sponsorItems[i].probability;
                if (iterativeProb >= randomValue)
                    break;
            }

            return lastSponsor;
        }

        private Vector2 GetRandomDropPosition(Player player)
        {
            float distance = GameMath.Lerp(minDropDistance, maxDropDistance, random.NextFloat());
            // The angle is uniform over a full turn and the distance is uniform between the min
            // and max, so with 5 and 15 and a draw of 0.5 the drop lands 10 units away in a random
            // direction.
            Angle angle = Angle.FromRadians(2f * (float)Math.PI * random.NextFloat());
            Vector3 offset = new Vector3(distance, 0, 0);
            Vector3 rotatedOffset = Quaternion.FromAngleAxis(angle, Vector3.Up) * offset;
            Vector3 destination = (player.WorldPosition + rotatedOffset);
            // Only the horizontal XZ coordinates are returned; the height is resolved later by
            // ground snapping or by the sponsor manager.
            return destination.Sizzle.XZ;
        }

        private void Player_Died(Player player, DamageSource? source)
        {
            RemoveHuman(player);
        }

        #endregion
    }
}
