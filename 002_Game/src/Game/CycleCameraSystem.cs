/*
 * Declares a camera system on BaseCameraSystem that stores a list of GameObjects, an int
 * m_transformIndex and two float timing values, set through setter-only properties for the list
 * and the two timings. ToggleViewPoint is public and marked [Verb], and Enter and OnUpdate
 * override the base lifecycle.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class CycleCameraSystem : BaseCameraSystem, IFastAccess
    {
        private float m_smoothDampMoveTime;
        private float m_smoothDampRotateTime;
        private List<GameObject> m_transforms;
        private int m_transformIndex;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// Setter-only, like SmoothDampRotateTime and Transforms, so these values can be assigned
        /// from outside but not read back through the properties.
        /// </summary>
        public float SmoothDampMoveTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float SmoothDampRotateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [AllowNull(false)]
        public List<GameObject> Transforms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Verb]
        public void ToggleViewPoint()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Enter()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CycleCameraSystem()
        {
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IFastAccess reference; the
        /// matching static __FastAccessMap is shared by all CycleCameraSystem instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
