/*
 * Event data carrying one settable BreakForce value for a joint-break event.
 */
using System;

namespace Ixtarex.Engine.PhysX
{
    public class JointBreakEventArgs : EventArgs
    {
        public float BreakForce { get; set; }
    }
}
