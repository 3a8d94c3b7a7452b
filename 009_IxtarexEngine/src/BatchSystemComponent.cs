using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
	/// <summary>
	/// The batching system that run-time batchers need. For static batching it picks the meshes
	/// to merge: everything at or below an object tagged TagStaticBatchingComponent, except the
	/// branches tagged TagStaticBatchingIgnoreComponent.
	/// </summary>
	[KeepInHeadlessMode(false)]
	public class BatchSystemComponent : Component
	{
		public IEnumerable<MeshComponent> GetStaticBatchMeshes(GameObject root)
		{
			return Collect(root, false);
		}

		private static IEnumerable<MeshComponent> Collect(GameObject gameObject, bool tagged)
		{
			// The ignore tag derives from the batching tag, so it is tested first.
			if (gameObject.GetComponent<TagStaticBatchingIgnoreComponent>() != null)
				return Enumerable.Empty<MeshComponent>();
			tagged = tagged || gameObject.GetComponent<TagStaticBatchingComponent>() != null;
			var own = tagged ? gameObject.GetComponents<MeshComponent>() : Enumerable.Empty<MeshComponent>();
			return own.Concat(gameObject.Children.SelectMany(child => Collect(child, tagged))).ToList();
		}
	}
}
