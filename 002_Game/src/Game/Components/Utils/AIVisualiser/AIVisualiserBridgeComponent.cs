/*
 * Runs only on the server and, on each update, clears the AI visualiser data and then sends one
 * record per Player component found under the world root. It sends through two remote methods;
 * each of them runs the matching local AIVisualiser call only when RemoteCall returns true. Each
 * record carries position, alive state, movement state and weapon name. A non-local player with a
 * BotPlayerController also gets its name, bot state, enemy target, waypoints and behaviour type.
 * Any other non-local player is labelled "HUMAN", with its own target or, lacking one, its own
 * position.
 */
using Ixtarex.Engine;
using TORBELIX.sim;
using System.Linq;

namespace Game.Components.Utils.AIVisualiser
{
    // --------------------------------------------------------------------------
    // AIVisualiserBridgeComponent:
    // A slightly ugly mechanism for gathering player and bot data on the server
    // and passing it to the clients, so that the AI visualiser can be filled.
    //
    [Component("Debug/AIVisualiserBridge")]
    public class AIVisualiserBridgeComponent : Component
    {
        //--------------------------------------------------------------------------
        // Actual Linking code for the bridge
        //
        [Remote(Authority = RemoteAttribute.Permission.Server, Default = RemoteAttribute.Permission.Client)]
        public void ClearAiData()
        {
            // The local visualiser is cleared only when RemoteCall returns true.
            if (RemoteCall("ClearAiData"))
            {
                AIVisualiser.ClearAiData();
            }
        }

        [Remote(Authority = RemoteAttribute.Permission.Server, Default = RemoteAttribute.Permission.Client)]
        public void AddAiData(AIVisualiser.AiData _data)
        {
            if (RemoteCall("AddAiData", _data))
            {
                AIVisualiser.AddAiData(_data);
            }
        }

        public override void OnUpdate()
        {
            // Clients build no data themselves and only receive it through the remote calls.
            if (World.IsServer == false)
                return;

            // Clearing first means each update replaces the previous set of records instead of
            // adding to it.
            ClearAiData();
            AIVisualiser.AiData data = new AIVisualiser.AiData();
            // Scans all components under the root on every update, so the cost grows with the
            // scene size.
            foreach (Player player in World.Root.AllComponents.OfType<Player>())
            {
                data.Location = player.WorldPosition;
                data.isAlive = player.IsAlive;
                data.PlayerMovementState = player.m_movementStateMachine.CurrentStateKey;

                if (player.EquipmentComponent.HasWeapon)
                {
                    var database = World.GetDatabaseGame();
                    var weapon = database.Get(player.EquipmentComponent.EquippedWeapon.WeaponID);
                    // The name takes two lookups: first the weapon record, then the record that
                    // its m_name refers to.
                    data.WeaponName = database.Get(weapon.m_name).m_name;
                }
                else
                {
                    // An unarmed player gets a single space as its weapon name.
                    data.WeaponName = " ";
                }
                // The local player gets only the common fields set above.
                if (player.IsLocalPlayer == false)
                {
                    var botPlayerController = player.GameObject.GetComponent<BotPlayerController>();

                    // Handle our bot players
                    if (botPlayerController != null)
                    {
                        data.Name = player.GameObject.Name;

                        data.BotState = botPlayerController.CurrentState;

                        // hasTarget comes from GetEnemyLocation's return value, while
                        // TargetLocation is taken from its out value either way.
                        data.hasTarget = botPlayerController.GetEnemyLocation(out var botLocation);
                        data.TargetLocation = botLocation;
                        data.pathWaypoints = botPlayerController.pathWaypoints;
                        data.BotType = botPlayerController.botBehaviourTypeString;
                    }
                    else
                    {
                        data.Name = "Player";
                        data.BotType = "HUMAN";

                        {
                            if (player.Target != null)
                            {
                                data.hasTarget = true;
                                data.TargetLocation = player.Target.WorldPosition;
                            }
                            else
                            {
                                // Without a target, the target location falls back to the player's
                                // own position, and no path is sent.
                                data.TargetLocation = player.WorldPosition;
                                data.hasTarget = false;
                            }
                            data.pathWaypoints = null;
                        }
                    }
                }
                // Sends one record per player in every server update.
                AddAiData(data);
            }
        }
    }
}
