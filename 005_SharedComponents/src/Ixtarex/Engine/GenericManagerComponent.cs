/*
 * Tracks components of type T on the manager's own GameObject. OnCreate subscribes to the add and
 * remove events and reports the T components already present; OnDestroy unsubscribes and reports
 * the remaining ones as removed. Subclasses react by overriding ComponentAdded and
 * ComponentRemoved.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Logs;
using Ixtarex.Templates;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
	[Component("GenericManager", false)]
	public abstract class GenericManagerComponent<T> : Component where T : Component
	{
		#region Messages
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		protected override void OnCreate()
		{
			GameObject.ComponentAddedEvent += ManagedComponentAdded;
			GameObject.ComponentRemovedEvent += ManagedComponentRemoved;

			// Components attached before creation are reported here, since the added event only
			// covers later additions.
			foreach ( T component in GameObject.Components.ComponentsForRead.OfType<T>() )
			{
				ComponentAdded(component);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		protected override void OnDestroy()
		{
			GameObject.ComponentAddedEvent -= ManagedComponentAdded;
			GameObject.ComponentRemovedEvent -= ManagedComponentRemoved;

			// After unsubscribing, every T still attached is reported as removed, mirroring
			// OnCreate.
			foreach ( T component in GameObject.Components.ComponentsForRead.OfType<T>() )
			{
				ComponentRemoved(component);
			}
		}
		#endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		protected virtual void ComponentAdded(T component)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		protected virtual void ComponentRemoved(T component)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void ManagedComponentAdded(Component component, ComponentGroup group)
		{
			// Components of other types are ignored.
			if( component is T colliderComponent )
			{
				ComponentAdded(colliderComponent);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void ManagedComponentRemoved(Component component, ComponentGroup group)
		{
			if( component is T colliderComponent )
			{
				ComponentRemoved(colliderComponent);
			}
		}
	}
}
