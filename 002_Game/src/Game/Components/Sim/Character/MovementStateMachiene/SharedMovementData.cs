/*
 * Per-character movement data shared by all states of one movement state machine: tuning values,
 * world services, current and previous positions, ground details and the last server change key.
 * Setup, called from the machine's OnSetup, loads the movement record named by
 * m_characterMovementType and takes gravity from it. It also resolves the physics, spatial,
 * zip-line, buff and connection services and seeds both positions with the object's current world
 * position. On the server, a last valid standing position is recorded whenever the machine moves
 * the character to a new position.
 */
using TORBELIX;
using TORBELIX.sim;
using Game.Components.Online;
using Game.Components.Sim.ZipLines;
using Ixtarex.Engine;
using System.Collections.Generic;
using Game.Components.Sim.MovementStateMachiene;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public class SharedMovementData : ISharedData
    {
        /// <summary>
        /// Name that Setup and GenerateFeetOffsets look up in the game database; changing it before
        /// Setup selects a different movement record.
        /// </summary>
        public string m_characterMovementType = "Player";
        public DBGame.Database m_database;
        public DBGame.CharacterMovement m_characterMovement;

        public bool m_isAlive = true;
        /// <summary>
        /// Default only; Setup overwrites it with the record's gravity.
        /// </summary>
        public float m_gravity = 9.8f;
        public Angle m_MaxGroundAngle = Angle.FromDegrees(45.0f);
        public float m_groundingForce = 1.0f;
        public float m_minGroundingForce = 0.01f;
        public float m_minMoveDistance = 0.01f;

        public ICollisionHandler m_collisionProvider;
        public SpatialPartitionBaseComponent m_spatialStructure;
        public SpatialObject m_spatialStructureMover;
        public ZipLineManager m_zipLineManager;
        public IMovementBuffDefinier m_movementBuffs;
        public NetworkConnectionTracker m_networkConnectionTracker;

        public MovementCommand m_movementCommand;

        public RelativePositionData m_currentRelativePosition;
        public RelativePositionData m_pastRelativePosition;

        public GroundDetails m_currentGround;
        public Rect m_mapBounds;

        /// <summary>
        /// Compared by MovementStateMachine.IsValidInput, which rejects input carrying any other
        /// key.
        /// </summary>
        public byte m_lastServerChangeKey;

        public float m_footVerticalOffset;
        public List<Vector2> m_feetOffsets;

        /// <summary>
        /// Never returns null: an empty list is created on first read.
        /// </summary>
        public List<Vector2> FeetOffsets
        {
            get
            {
                if (m_feetOffsets == null)
                {
                    m_feetOffsets = new List<Vector2>();
                }

                return m_feetOffsets;
            }
            set { m_feetOffsets = value; }
        }

        public void Setup(Component parentComponent)
        {
            m_database = parentComponent.World.GetDatabaseGame();
            DBGame.CharacterMovement.ID iD = default(DBGame.CharacterMovement.ID);
            if (m_database.Find(m_characterMovementType, out iD))
            {
                m_characterMovement = m_database.Get(iD);
            }

            m_gravity = m_characterMovement.m_gravity;

            m_collisionProvider = (ICollisionHandler)parentComponent.World.GetPhysics();
            m_spatialStructure = parentComponent.World.FindSpatialPartitioner();
            m_spatialStructureMover = parentComponent.GetComponent<SpatialObject>();
            m_zipLineManager = parentComponent.World.LevelComponents.GetComponent<ZipLineManager>();
            m_movementBuffs = parentComponent.GameObject.GetComponent(typeof(IMovementBuffDefinier)) as IMovementBuffDefinier;
            m_networkConnectionTracker = parentComponent.World.GetGlobalComponent<NetworkConnectionTracker>();

            // Both records start at the object's position, so the first move already has a past
            // position to measure from.
            m_currentRelativePosition.SetWorldPosition(parentComponent.GameObject.WorldPosition);
            m_pastRelativePosition.SetWorldPosition(parentComponent.GameObject.WorldPosition);
            GenerateFeetOffsets();
        }

        /// <summary>
        /// When no record matches m_characterMovementType, the offsets become a single (0, 0)
        /// entry.
        /// </summary>
        public void GenerateFeetOffsets()
        {
            DBGame.CharacterMovement.ID iD = default(DBGame.CharacterMovement.ID);
            DBGame.CharacterMovement characterMovement = null;
            if (!m_database.Find(m_characterMovementType, out iD))
            {
                FeetOffsets = new List<Vector2>();
                FeetOffsets.Add(new Vector2(0, 0));
            }
            else
            {
                characterMovement = m_database.Get(iD);
            }
        }

        public struct LastValidPos
        {
            public Vector3 lastPos;
            public Vector3 lastDir;
        }

        /// <summary>
        /// Held by value and exposed read-only, so callers get a copy of the struct.
        /// </summary>
        private LastValidPos lastValidPosition;
        public LastValidPos LastValidPosition => lastValidPosition;

        /// <summary>
        /// When the ground snap succeeds, stores the ground point and the vector from the previous
        /// position to it; when it fails, the earlier record is kept.
        /// </summary>
        public void RecordLastValidStandPos()
        {
            if (m_collisionProvider.SnapCoordToGround(m_currentRelativePosition.m_localPosition, out var groundPoint, 500, -500))
            {
                lastValidPosition.lastPos = groundPoint;
                lastValidPosition.lastDir = groundPoint - m_pastRelativePosition.m_localPosition;
            }
        }
    }
}
