/*
 * Declares a single-camera system that keeps a FollowCamera reference and overrides Init and Enter
 * from SingleCameraSystem. BigHitCameraSystem takes an instance of it through its
 * FieldingCameraSystem property.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class FieldingCameraSystem : SingleCameraSystem, IFastAccess
    {
        private FollowCamera m_followCamera;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Enter()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldingCameraSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
