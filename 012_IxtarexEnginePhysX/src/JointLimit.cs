/*
 * Plain holder for joint limit values. Restitution names RestitutionMin and RestitutionMax, which
 * return 0 and 1, as its Range, and the other four values have no bounds.
 */
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    public class JointLimit
    {
        public float RestitutionMin => 0;
        public float RestitutionMax => 1;

        [Range("RestitutionMin", "RestitutionMax")]
        public float Restitution { get; set; }

        public float BounceThreshold { get; set; }
        public float Stiffness { get; set; }
        public float Damping { get; set; }
        public float ContactDistance { get; set; }
    }
}
