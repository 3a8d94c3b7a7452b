using Ixtarex.Engine.Core;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ixtarex.Engine.PhysX.Components.Colliders
{
	/// <summary>
	/// Use this component if the object should have more than one collider.
	/// i.e for more complex shapes this component can be a better option than a convex mesh collider.
	/// When AutoFillCompoundList is set, the component grabs the unattached, non-trigger colliders of its game object.
	/// </summary>
	[Component("Physics/Colliders/Compound", true)]
	public class CompoundColliderComponent : ColliderComponent
	{
		private bool autofillCompoundList = false;
		private List<ColliderComponent> NoAutoFillCompoundColliders;

		[Category("Shape")]
		public bool AutoFillCompoundList
		{
			get { return autofillCompoundList; }
			set { autofillCompoundList = value; RefreshCompoundList(); }
		}

		internal override void RecreateInternalShape()
		{
			// An empty list leaves the previous shape in place, since no compound shape is created
			// for zero colliders.
			int size = CompoundColliders.Count;
			IntPtr[] shapes = new IntPtr[size];
			for (int i = 0; i < size; ++i)
			{
				shapes[i] = ((INativeReference)CompoundColliders[i]).Self;
			}
			
			if (size > 0)
				unsafe
				{
					// Pinning keeps the array from moving while the native side reads the pointer.
					fixed (void *p = &shapes[0])
					{
						CreateCompoundShape_private((IntPtr)p, size);
					}
				}
		}
		
		private void RefreshCompoundList()
		{
			// The manual list is saved first so turning autofill off can restore it; setting the
			// flag to true again overwrites that saved list.
			if (autofillCompoundList)
			{
				NoAutoFillCompoundColliders = CompoundColliders.ToList();
				CompoundColliders.Clear();
				// Colliders already attached elsewhere and triggers are skipped.
				GameObject.AllComponents.OfType<ColliderComponent>().Where(x => x != this && x.AttachedTo == null && !x.IsTrigger).ForEach(x => CompoundColliders.Add(x));
			} else if (NoAutoFillCompoundColliders != null)
			{
				CompoundColliders = NoAutoFillCompoundColliders.ToList();
			}
			
		}

		[Category("Shape")]
		public List<ColliderComponent> CompoundColliders { get; set; } = new List<ColliderComponent>();
	}
}
