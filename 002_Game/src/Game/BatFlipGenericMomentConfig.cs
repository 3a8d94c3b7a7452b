/*
 * Declares an event-driven moment config that adds no members of its own.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
	public class BatFlipGenericMomentConfig : MomentConfigEventDriven, IFastAccess
    {

	}
}
