/*
 * A sphere trigger that launches players along an arc toward EndPoint, and also gives the nav mesh
 * a one-way link to that point. Changing any arc or orb setting raises ArcRefreshRequired so
 * listeners can rebuild what depends on them. Assigning EndPoint does not raise it.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Recast;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TORBELIX.sim.DynamicEnvironment
{
    [Component(typePath: "Environment/Dynamic/JumpLadder")]
    public sealed class JumpLadder : SphereColliderComponent, NavMeshComponent.IOffMeshLinkProvider
    {
        /// <summary>
        /// Raised by the setters of every Arc and Orbs property, and of amountOfOrbs. It is
        /// null-checked, so having no listener is fine.
        /// </summary>
        public Action ArcRefreshRequired;

        public GameObject EndPoint { get; set; }

        [Category("Arc")]
        [Range(0.1f, 20.0f)]
        public float JumpHeight
        {
            get { return _jumpHeight; }
            set
            {
                _jumpHeight = value;
                ArcRefreshRequired?.Invoke();
            }
        }

        [Category("Arc")]
        public Vector2 arcTopPosition
        {
            get { return _arcTopPosition; }
            set
            {
                _arcTopPosition = value;
                ArcRefreshRequired?.Invoke();
            }
        }

        [Category("Arc")]
        [Range(0.1f, 100f)]
        public float velocity
        {
            get { return _velocity; }
            set
            {
                _velocity = value;
                ArcRefreshRequired?.Invoke();
            }
        }

        /// <summary>
        /// The orb percentages default to 0 for the first orb and 100 for the last.
        /// </summary>
        [Category("Orbs")]
        [Range(0.0f, 100.0f)]
        public float startOrbJumpPercentage
        {
            get { return _startOrbJumpPercentage; }
            set
            {
                _startOrbJumpPercentage = value;
                ArcRefreshRequired?.Invoke();
            }
        }

        [Category("Orbs")]
        [Range(0.0f, 100.0f)]
        public float lastOrbJumpPercentage
        {
            get { return _lastOrbJumpPercentage; }
            set
            {
                _lastOrbJumpPercentage = value;
                ArcRefreshRequired?.Invoke();
            }
        }

        /// <summary>
        /// Has no Range attribute and defaults to 0.
        /// </summary>
        public int amountOfOrbs
        {
            get { return _amountOfOrbs; }
            set
            {
                _amountOfOrbs = value;
                ArcRefreshRequired?.Invoke();
            }
        }

        [Category("Orbs")]
        [Choice("Orb_Types")]
        [AllowNull(false)]
        [AllowEmpty(false)]
        public List<string> orbTypes
        {
            get { return _orbtypes; }
            set
            {
                _orbtypes = value;
                ArcRefreshRequired?.Invoke();
            }
        }


        /// <summary>
        /// Its name matches the Choice attribute on orbTypes. It maps each orb name in the game
        /// database to itself. ToDictionary throws if two orbs share a name.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> Orb_Types
        {
            get
            {
                DBGame.Database database = World.GetDatabaseGame();
                return database.m_orbs.Select(x => x.m_name).ToDictionary(x => x);
            }
        }
                
        public override void OnStop()
        {
            base.OnStop();
        }

        private float _jumpHeight = 10f;
        private Vector2 _arcTopPosition;
        private float _velocity = 10f;

        private float _startOrbJumpPercentage;
        private float _lastOrbJumpPercentage = 100f;
        private int _amountOfOrbs;
        private List<string> _orbtypes;

        /// <summary>
        /// Returns an empty list when EndPoint is unset. Otherwise it returns one link from this
        /// object to EndPoint, with both ends snapped onto the nav mesh, area 1, and not
        /// bidirectional.
        /// </summary>
        public System.Collections.Generic.IEnumerable<NavMeshComponent.OffMeshLink> GetLinks()
        {
            var links = new System.Collections.Generic.List<NavMeshComponent.OffMeshLink>();
            if (EndPoint == null)
                return links;

            NavMeshComponent.OffMeshLink newlLink;
            NavMeshComponent navMeshComponent =  World.GetGlobalComponent<NavMeshComponent>();
            newlLink.Start = navMeshComponent.SnapToNavMesh(GameObject.WorldPosition,-1);
            newlLink.End = navMeshComponent.SnapToNavMesh(EndPoint.WorldPosition, -1);
            newlLink.AreaId = 1;
            newlLink.Bidirectional = 0;
            links.Add(newlLink);
            return links;
        }


        /// <summary>
        /// Turns the sphere into a trigger on the trigger layer and wires OnEnter, so overlaps do
        /// not cause physical contact.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            IsTrigger = true;
            CollisionLayer = CollisionLayersUtils.TriggerLayerLayer;
            OnTriggerEnter += OnEnter;
        }

        /// <summary>
        /// Reacts only to a Player, and only when EndPoint is set. It clears the player's desired
        /// direction and plays the global jump-pad VFX before any jump.
        /// </summary>
        private void OnEnter(object sender, PhysicsTouchEventArgs e)
        {
            if (e.OtherComponent.UserData is Player player)
            {
                if (EndPoint != null)
                {
                    ((Player)e.OtherComponent.UserData).SetControllableDesiredDirection(Vector3.Zero);
                    DBGame.VFX.ID vfx = World.GetDatabaseGame().m_globalJumpPad.m_vFX;
                    World.SpawnVFXAsync(GameObject, vfx);

                    // The local player always jumps, and that use is tracked. A remote player
                    // jumps only if CanUseTransportModes allows it at this position. The VFX above
                    // plays either way.
                    if (player.IsLocalPlayer)
                    {
                        player.DoJumpLadder(this);
                        var GameplayComp = World.GetGlobalComponent<GameTrackingComponent>();
                        GameplayComp.TrackAggregateJumpLadderUsed();
                    }
                    else if (player.CanUseTransportModes(GameObject.WorldPosition))
                    {
                        player.DoJumpLadder(this);
                    }
                }
            }
        }
    }
}
