/*
 * Component that creates a GameEventTrigger bound to ManagerLocator.Event when it is constructed.
 */
using DB;

using Ixtarex.Engine;

namespace Game
{
	public class GameEventTriggerComponent : Component
	{
		#region Implementation
		
		GameEventTrigger m_gameEventTrigger = new GameEventTrigger(ManagerLocator.Event);
		
		#endregion
	}
}
