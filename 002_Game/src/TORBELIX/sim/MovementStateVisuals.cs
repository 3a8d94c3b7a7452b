/*
 * Keeps fire effects on a player's visual mesh in step with a movement state machine. The
 * constructor subscribes to state changes and sizes one effect-list slot per MovementStateType
 * value. Each change destroys the effects recorded for the old state. It then looks up the new
 * state's visual in the game database and spawns its fire effect on up to two named skeleton
 * bones, or on the mesh's own object when both names are empty. Dispose unsubscribes and drops
 * every reference.
 */
using Game.Components.Sim.Character.MovementStateMachiene;
using Game.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public class MovementStateVisuals : IDisposable
    {
        MovementStateMachine targetStateMachine = null;
        World world = null;
        PlayerVisualMesh attachRoot = null;
        /// <summary>
        /// Indexed by the integer value of a state key, so the enum values must run from zero to
        /// one less than the value count. A slot stays null until its state first spawns effects.
        /// </summary>
        List<GameObject>[] activeEffects = null;

        public MovementStateVisuals(MovementStateMachine targetStateMachine, World world, PlayerVisualMesh attachRoot)
        {
            this.targetStateMachine = targetStateMachine;
            this.targetStateMachine.OnStateChange += MovementStateChangeHandler;
            this.world = world;
            this.attachRoot = attachRoot;
            int movementStateTypes = Enum.GetValues(typeof(DBGame.MovementStateType)).Length;
            this.activeEffects = new List<GameObject>[movementStateTypes];
        }
        private MovementStateVisuals() { }

        public void Dispose()
        {
            this.targetStateMachine.OnStateChange -= MovementStateChangeHandler;
            this.targetStateMachine = null;
            this.world = null;
            this.attachRoot = null;
            this.activeEffects = null;
        }

        private void MovementStateChangeHandler(IMovementState oldState, IMovementState newState)
        {
            // Destroy all the old effects.
            List<GameObject> oldActiveEffects = this.activeEffects[(int)oldState.Key];
            // The null-conditional makes a never-used slot compare as false, so states that never
            // spawned anything are skipped.
            if(oldActiveEffects?.Count > 0)
            {
                foreach(var gameObject in oldActiveEffects)
                {
                    gameObject.Destroy();
                }
                oldActiveEffects.Clear();
            }

            // Spawn new effects.
            var database = this.world.GetDatabaseGame();
            DBGame.CharacterMovementVisual.ID movementVisualId = default;
            // A state with no CharacterMovementVisual entry spawns nothing, and its previous
            // effects are already cleared.
            if(database.Find(newState.Key, out movementVisualId))
            {
                var visual = database.Get(database.Get(movementVisualId).m_visuals);
                var vfxId = visual.m_fireVFX;
                // Comparing against the database's null VFX entry skips visuals that have no fire
                // effect set.
                if (vfxId != database.m_globalNullEntries.m_vFXNull)
                {
                    // Empty bone names are dropped, giving two, one or zero roots. With zero,
                    // DefaultIfEmpty falls back to the mesh's GameObject, so one effect still
                    // spawns.
                    var fireVfxBoneNames = new[] { visual.m_fireVfxBoneAttach1, visual.m_fireVfxBoneAttach2 }.Where(x => x.Length > 0);
                    var fireVfxRoots = fireVfxBoneNames.Select(y => this.attachRoot.GetSkeletonChildObject(y)).DefaultIfEmpty(this.attachRoot.GameObject).ToArray();
                    var fireVfxOffset = database.Get(visual.m_fireVfxOffset);
                    var fireVfxRotation = database.Get(visual.m_fireVfxRotationEulerDeg);
                    if (this.activeEffects[(int)newState.Key] == null)
                    {
                        this.activeEffects[(int)newState.Key] = new List<GameObject>(fireVfxRoots.Length);
                    }
                    var position = DatabaseUtils.ToVector(fireVfxOffset);
                    var rotation = Quaternion.FromEulerDeg(DatabaseUtils.ToVector(fireVfxRotation));
                    foreach (var bone in fireVfxRoots)
                    {
                        var spawned = this.world.SpawnVFX(bone, vfxId,
                            localPosition: position,
                            localRotation: rotation);
                        // A null result, such as when no VFXManagerComponent exists, is not
                        // recorded, so later cleanup only sees real objects.
                        if (spawned != null)
                        {
                            this.activeEffects[(int)newState.Key].Add(spawned);
                        }
                    }
                }
            }
        }
    }
}
