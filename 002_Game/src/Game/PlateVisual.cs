/*
 * Gives the RunCurveProgress struct nested in PlateVisual a constructor that copies position,
 * rotation and speed into its fields. The file also declares local aliases, including Animation as
 * a six-item tuple: clip index, clip, weight, optional scale, tint string and mode.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;
using DB;
using Ixtarex.Templates;

namespace Game
{
	using Verb = Ixtarex.Util.VerbAttribute;
	using Animation = System.Tuple<int /* Clip index */, AnimationClip, float /* Weight */, float? /* Clip scale */, string /* Clip color tint */, DB.AnimationLogicalSourceData.ModeEnum /* Clip mode */>;
	using ikEnablePrevious = MasterIKOverrideComponent.IKEnables;

	public partial class PlateVisual : ClientGameObject, IFastAccess
	{
		public partial struct RunCurveProgress
		{
			public RunCurveProgress(
				Vector3 position,
				Quaternion rotation,
				float speed)
			{
				this.position = position;
				this.rotation = rotation;
				this.speed = speed;
			}
		}
	}
}
