/*
 * Tracks whether the local player is in combat, driven by projectile hits and a countdown. OnStart
 * caches the player and global managers, removes itself if any is missing or the player is not
 * local, and then listens for projectile hits. A hit where the player is shooter or target
 * switches to InCombat and refills the timer. While in combat, each constant update keeps the
 * timer full as long as the player has a target, and otherwise counts it down to OutOfCombat.
 * CombatStateChanged fires only on real transitions.
 */
using Ixtarex.Engine;
using Ixtarex.Util;

using Game;
using Game.Components.Sim.Projectiles;


namespace TORBELIX.sim
{
    [KeepInHeadlessMode(false)]
    public class CombatTracker : Component
    {
        public enum CombatState
        {
            OutOfCombat,
            InCombat
        }
        
        public CombatState State { get; private set; }
        public delegate void CombatStateChangedDelegate(CombatState previous, CombatState next);
        public event CombatStateChangedDelegate CombatStateChanged;
        Player player;
        EquipmentComponent equipment;

        float combatTimer;
        float secondsToOutOfCombat;
        LineOfSightManagerComponent lineOfSight;
        ProjectileManagerComponent projectileManager;
        public override void OnStart()
        {
            base.OnStart();
            player = GameObject.GetComponent<Player>();
            equipment = GameObject.GetComponent<EquipmentComponent>();
            var databaseGame = World.GetDatabaseGame();
            lineOfSight = World.GetGlobalComponent<LineOfSightManagerComponent>();
            projectileManager = World.GetGlobalComponent<ProjectileManagerComponent>();
            // The component removes itself before subscribing, so remote players and worlds
            // without these managers never get a hit handler.
            if (player == null || !player.IsLocalPlayer || databaseGame == null || lineOfSight == null || projectileManager == null)
            {
                GameObject.RemoveComponent(this);
                return;
            }
            // Seconds without a target or a hit before leaving combat; the value is read once at
            // start.
            secondsToOutOfCombat = databaseGame.m_globalPlayerConfigs.m_secondsToOutOfCombat;

            State = CombatState.OutOfCombat;

            projectileManager.ProjectileHitTarget += ProjectileManager_ProjectileHitTarget;
        }


        public override void OnConstantUpdate()
        {
            switch (State)
            {
                case CombatState.OutOfCombat:

                    break;
                case CombatState.InCombat:
                    InCombatUpdate();

                    break;
                default:
                    break;
            }

        }

        void InCombatUpdate()
        {
            // A target refreshes the timer every tick, so combat cannot end while the player still
            // targets something.
            if (player.Target != null)
            {
                combatTimer = secondsToOutOfCombat;
            }
            else
            {
                // With secondsToOutOfCombat at 5 and a 0.1 s constant step, about 50 ticks without
                // a target bring the timer to zero and end combat.
                combatTimer -= World.ConstantDeltaTime.Seconds;
                if (combatTimer <= 0.0f)
                {
                    SetCombatState(CombatState.OutOfCombat);
                }
            }
        }

        private void ProjectileManager_ProjectileHitTarget(Projectile projectile, Player shooter, ITarget target)
        {
            if (shooter == player || target == player)
            {
                SetCombatState(CombatState.InCombat);
                // The timer is refilled even when already in combat, so every new hit extends
                // combat.
                combatTimer = secondsToOutOfCombat;
            }
        }

        void SetCombatState(CombatState value)
        {
            // Calls that repeat the current state return early, so listeners never see a change
            // that does nothing.
            if (State == value)
            {
                return;
            }

            var previousState = State;

            State = value;
            CombatStateChanged?.Invoke(previousState, State);
        }
    }
}
