/*
 * Extends BaseInteractionHandler with its own setup and teardown methods and overrides the
 * touch-began and touch-moved hooks, leaving the exit hook to the base class. It keeps one
 * AthleteVisual reference and a Vector3 TargetPosition that any code can read but only this class
 * can assign.
 */
using DB;
using GameConfiguration;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;
namespace Game
{
    public class AgentTouchHandler : BaseInteractionHandler
    {
        /// <summary>
        /// Private, so only code inside this class can reach this visual.
        /// </summary>
        private AthleteVisual m_player;
        public Vector3 TargetPosition
        {
            get;
            // With the setter private, code outside this class sees TargetPosition as read-only.
            [MethodImpl(MethodImplOptions.NoInlining)] private set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(AthleteVisual touchableAthlete, RoleConfig.RoleInfo stanceRoleInfo, World world)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Deinit()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnTouchBegan(TouchPadEvent touchEvent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnTouchMoved(TouchPadEvent touchEvent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AgentTouchHandler()
        {
        }
    }
}
