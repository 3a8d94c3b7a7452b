using System;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// A trigger or collision event of a collider: the other physics object it touched.
    /// </summary>
    public class PhysicsTouchEventArgs : EventArgs
    {
        public PhysicsTouchEventArgs(PhysicsObjectComponent otherComponent)
        {
            OtherComponent = otherComponent;
        }

        public PhysicsObjectComponent OtherComponent { get; }
    }
}
