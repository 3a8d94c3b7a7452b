/*
 * Base class for touch handlers. It holds a touched flag and a world reference, gives subclasses
 * the protected BaseInit and BaseDeinit helpers, and declares virtual began, moved and exit hooks.
 * AgentTouchHandler is one subclass, and it overrides the began and moved hooks.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;
namespace Game
{
    public class BaseInteractionHandler
    {
        /// <summary>
        /// Field returned by the public AgentIsTouched getter. As a bool, it starts false.
        /// </summary>
        private bool agentIsTouched;
        /// <summary>
        /// Protected, so subclasses read the world directly instead of through a property.
        /// </summary>
        protected World m_world;
        public bool AgentIsTouched
        {
            get { return agentIsTouched; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BaseInit(World world)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void BaseDeinit()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnTouchBegan(TouchPadEvent touchEvent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnTouchMoved(TouchPadEvent touchEvent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnTouchExit(TouchPadEvent touchEvent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseInteractionHandler()
        {
        }
    }
}
