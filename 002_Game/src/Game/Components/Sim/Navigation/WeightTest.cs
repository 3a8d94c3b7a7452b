/*
 * Reserves one global weight ID from the world's NavCircleManager when the component is created.
 * On start, it propagates that weight from the object's world position with a value of 0.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Recast;
using Ixtarex.Util;

namespace Game.Components.Sim.Navigation
{
    public class WeightTest : Component, IFastAccess
    {
        public int m_weightID;

        protected NavCircleManager m_navCircleManager;

        public override void OnStart()
        {
            base.OnStart();
            // Relies on OnCreate having already set m_navCircleManager and m_weightID.
            m_navCircleManager.PropagateNodeWeight(GameObject.WorldPosition, m_weightID, 0f);
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            m_navCircleManager = NavCircleManager.GetManager(World);
            m_weightID = m_navCircleManager.ReservGlobalWeightID(1);
        }
    }
}
