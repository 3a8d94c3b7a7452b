/*
 * String constants for moment property keys. Each value equals its constant's name.
 */
using Ixtarex.Engine;

namespace Game
{
	public static class MomentPropertyKeys
	{
		public const string UIMessageAthleteTarget = "UIMessageAthleteTarget";
		public const string AthleteTargetPlate = "AthleteTargetPlate";
	}
}
