using System;
using System.Runtime.InteropServices;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// Base of the physics objects that take part in a scene as actors. Queries and the scene's
    /// collision table go by the actor's collision layer.
    /// </summary>
    public abstract class PhysicsActorComponent : PhysicsObjectComponent
    {
        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int PhysicsActorComponent_GetCollisionLayer_private(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PhysicsActorComponent_SetCollisionLayer_private(IntPtr self, int layer);

        public CollisionLayer CollisionLayer
        {
            get { return (CollisionLayer)PhysicsActorComponent_GetCollisionLayer_private(((INativeReference)this).Self); }
            set { PhysicsActorComponent_SetCollisionLayer_private(((INativeReference)this).Self, (int)value); }
        }
    }
}
