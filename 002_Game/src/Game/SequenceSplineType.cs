/*
 * Kinds of sequence spline. COUNT follows the three real kinds, so it equals three.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using Orbis.Navigation;
using DB;
using Ixtarex.Templates;

namespace Game
{
	public enum SequenceSplineType
	{
		ToNextBase,
		GroundRuleDouble,
		HomeRun,
		COUNT
	}
}
