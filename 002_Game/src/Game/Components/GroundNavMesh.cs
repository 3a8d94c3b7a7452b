using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Aspects;

namespace Game.Components
{
	/// <summary>
	/// Flat ground mesh with nothing to set up, so it always reports initialized.
	/// </summary>
	public class GroundNavMesh : Component, INavMesh
	{
		bool INavMesh.IsInitialized => true; // for the ground mesh, we don't apply any special treatment, masks, etc. It's always initialized.

		void INavMesh.Initialize()
		{
		}
	}
}
