using Ixtarex.Engine.Core;
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX.Components.Debug
{
	/// <summary>
	/// Add this Component to a joint object. 
	/// When the joint breaks, it will be removed from the game object automatically.
	/// </summary>
	[Component("Physics/Debug/RemoveJointOnBreak", false)]
	public class DestroyJointOnBreak : Component
	{
		protected override void OnCreate()
		{
			base.OnCreate();
			// Only a joint already on the object at creation is watched; one added later never
			// gets the handler.
			ConstraintComponent handler = GetComponent<ConstraintComponent>();
			if (handler != null)
			{
				handler.OnJointBreak += Joint_OnJointBreak;
			}
		}

		private void Joint_OnJointBreak(object sender, JointBreakEventArgs e)
		{
			ConstraintComponent cc = sender as ConstraintComponent;
			if (cc != null)
			{
				// The native joint is destroyed before the component leaves the object.
				cc.ForceDestroy();
				GameObject.RemoveComponent(cc);
			}
		}
	}
}
