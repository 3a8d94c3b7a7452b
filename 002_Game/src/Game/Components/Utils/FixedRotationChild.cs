/*
 * Before each render, overwrites the object's world rotation with TargetRotation, cancelling any
 * rotation inherited from parents.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game.Components.Utils
{
    ///<summary>Keep the same orientation throughout the hierarchy.</summary>
	public class FixedRotationChild : Component, IFastAccess
	{
		public override void OnBeforeRender(RenderInfo renderInfo)
		{
			base.OnBeforeRender(renderInfo);
			GameObject.WorldRotation = TargetRotation;
		}

		/// <summary>
		/// Defaults to Identity, meaning no world rotation.
		/// </summary>
		public Quaternion TargetRotation { get; set; } = Quaternion.Identity;
	}
}
