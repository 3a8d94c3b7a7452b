using Ixtarex.Engine.Core;
using Ixtarex.Engine.Math;

namespace Ixtarex.Engine.PhysX
{
	/// <summary>
	/// Used in the OnCollisionStay/Enter/Exit messages sent to collider components.
	/// </summary>
	public enum TouchType : int
	{
		/// <summary>
		/// Indicates the actors are now in contact.
		/// </summary>
		Enter = 0,
		/// <summary>
		/// Indicates the actors are no longer in contact.
		/// </summary>
		Exit = 1,
		/// <summary>
		/// Indicates the actors are still in contact.
		/// </summary>
		Stay = 2
	}
}
