/*
 * Configures a moment raised by the manual ball-hit event, with a handedness setting and a list of
 * additional roles.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;

namespace Game
{
	public class ManualBallHitEventMomentConfig : MomentConfigEventDriven, IFastAccess
    {
        Handedness m_handedness;
        public Handedness Handedness { set { m_handedness = value; } }

        /// <summary>
        /// The list reference is kept as given, so later changes to the caller's list show here; it
        /// is null until set.
        /// </summary>
        List<Role> m_additionalRoles;
        public List<Role> AdditionalRoles { set { m_additionalRoles = value; } }

        public override string TriggerOnGameEvent { get { return GameEventIds.BallManuallyHit; } }
    }
}
