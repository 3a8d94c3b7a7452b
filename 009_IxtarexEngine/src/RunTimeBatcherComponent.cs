/*
 * Collects mesh components for run-time batching and reports debugging figures taken from a native
 * batcher. Add and Remove walk every MeshComponent under a GameObject or component. Each mesh is
 * filed by its render-layer array into one of two sets: meshes that do not cast shadows and meshes
 * that do. Removed meshes are tracked separately, and any change or setting edit marks the batcher
 * dirty. Baking and binding resets go to native code as counts plus raw handles, and the batch
 * counts and VRAM figures are native queries that are combined here.
 */
using System;
using Ixtarex.Sequences;
using Ixtarex.Util;
using Ixtarex.Aspects;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ixtarex.Templates;
using System.Linq;

namespace Ixtarex.Engine
{
	[RequiredSystem(typeof(BatchSystemComponent))]
	[KeepInHeadlessMode(false)]
	[HelpURL("https://docs.example/display/PHANTOM/Run+Time+Batching")]
	[ComponentAttribute("Graphics/Batching/Run-Time Batcher", false)]
	public partial class RunTimeBatcherComponent : Component, IDisposable, INativeReference, IFastAccess
	{
		public enum BatchContent
		{
			Fixed = 0,
			Animable = 1,
		}

		/// <summary>
		/// Item1 holds meshes that do not cast shadows and Item2 holds those that do. Keys are
		/// arrays, so the supplied comparer decides when two layer arrays share an entry. With
		/// default reference equality, every new array would create its own entry.
		/// </summary>
		private Dictionary<int[], Tuple<HashSet<MeshComponent>, HashSet<MeshComponent>>> MeshComponentsByRenderLayers = new Dictionary<int[], Tuple<HashSet<MeshComponent>, HashSet<MeshComponent>>>(new MyKeyEqualityComparer());
		/// <summary>
		/// Array form of the map, pairing each layer array with its non-shadow and shadow meshes.
		/// It is null until filled.
		/// </summary>
		private Tuple<int[], Tuple<MeshComponent[], MeshComponent[]>>[] BakedMeshComponentsByRenderLayers = null;

		/// <summary>
		/// Meshes removed since they were filed. A mesh that is added again is taken back out of
		/// this set.
		/// </summary>
		private HashSet<MeshComponent> MeshComponentsToRemove = new HashSet<MeshComponent>();
		/// <summary>
		/// Array copy of the removal set. The Dirty setter fills it only while it is null.
		/// </summary>
		private MeshComponent[] BakedMeshComponentsToRemove = null;

		private bool dirty;

		/// <summary>
		/// Writing Dirty, whether true or false, also copies MeshComponentsToRemove into
		/// BakedMeshComponentsToRemove. The copy is taken only while the snapshot is null, so it
		/// reflects the removal set as it was at that first write.
		/// </summary>
		private bool Dirty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dirty = value;

				if(MeshComponentsToRemove != null && BakedMeshComponentsToRemove == null)
					BakedMeshComponentsToRemove = MeshComponentsToRemove.ToArray();
			}
		}

		#region Usage
		[Description("Batch all Game Object that match this Label.")]
		[Choice("Labels", Editable=true)]
		public string Label
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label = value;
				// A label change marks the batcher dirty, which can also trigger the removal
				// snapshot.
				Dirty = true;
			}
		}

		[TemplateIgnore(true)]
		private Dictionary<string, string> Labels => GraphicWorld.GetLabels();

		/// <summary>
		/// How often do the transform or the animation of the GameObjects in the batch is edited.
		/// </summary>
		[Description("If all game objects in this batch are not animated or transformed, choose Fixed. In case of doubt, choose Animatable.")]
		public BatchContent Content
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				content = value;
				Dirty = true;
			}
		}

		[Description("Show batches by tinting all batches with a different color. NOTE: Due to the current implementation, multiple batches may share the same color.")]
		[Category("Debugging")]
		public bool ShowBatch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Goes straight to native code and leaves Dirty untouched, since only the debug
				// tint changes.
				TintBatch_private = value;
			}
		}

		[Description("The number of batch that doesn't cast shadow.")]
		[Browsable(false)]
		[Category("Debugging")]
		public int StandardBatchCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return RunTimeBatcherComponent_GetStandardBatchCount_private(Self);
			}
		}

		[Description("The number of batch that are shadow caster.")]
		[Browsable(false)]
		[Category("Debugging")]
		public int ShadowBatchCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return RunTimeBatcherComponent_GetShadowBatchCount_private(Self);
			}
		}

		[Description("The number of batch in this batcher.")]
		[Category("Debugging")]
		[Browsable(true)]
		public new int BatchCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Sum of the two native counts: 3 standard and 2 shadow batches give 5. The new
				// modifier hides any inherited BatchCount.
				return StandardBatchCount + ShadowBatchCount;
			}
		}

		[Category("Debugging")]
		[Browsable(false)]
		[Description("The video memory used for batches that doesn't cast shadow.")]
		public string StandardVRAMUsage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The native int is divided by 1024 as a float, so 2560 gives "2.5 kb". The number
				// is formatted with the current culture.
				return string.Format("{0} kb", (float)RunTimeBatcherComponent_GetStandardVRAMUsage_private(Self) / 1024);
			}
		}

		[Description("The video memory used for batches that are shadow casters.")]
		[Category("Debugging")]
		[Browsable(false)]
		public string ShadowVRAMUsage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Format("{0} kb", (float)RunTimeBatcherComponent_GetShadowVRAMUsage_private(Self) / 1024);
			}
		}

		[Category("Debugging")]
		[Browsable(true)]
		[Description("The video memory used by this batcher.")]
		public new string VRAMUsage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Both native values are added as ints before the float division: 1024 plus 512
				// gives "1.5 kb".
				return string.Format("{0} kb", (float)(RunTimeBatcherComponent_GetShadowVRAMUsage_private(Self) + RunTimeBatcherComponent_GetStandardVRAMUsage_private(Self)) / 1024);
			}
		}

		private string label;
		private BatchContent content;
		#endregion Usage

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void RunTimeBatcherComponent_Bake_private(IntPtr self, int renderLayerCount, int[] renderLayers, int meshComponentsCount, IntPtr meshComponentsHandle, int bufferCount, bool castShadow);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void RunTimeBatcherComponent_Destruct(IntPtr self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern IntPtr RunTimeBatcherComponent_Construct();

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void RunTimeBatcherComponent_SetOwner_private(IntPtr self, IntPtr go);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int RunTimeBatcherComponent_GetStandardBatchCount_private(IntPtr self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int RunTimeBatcherComponent_GetStandardVRAMUsage_private(IntPtr self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int RunTimeBatcherComponent_GetShadowBatchCount_private(IntPtr self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int RunTimeBatcherComponent_GetShadowVRAMUsage_private(IntPtr self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void RunTimeBatcherComponent_SetTintBatch_private(nint self, [MarshalAs(UnmanagedType.U1)] bool value);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)] 
		private static extern bool RunTimeBatcherComponent_GetTintBatch_private(nint self);

		[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void RunTimeBatcherComponent_ResetBindings_private(nint self, int meshComponentCount, IntPtr meshComponentHandles);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RunTimeBatcherComponent()
		{
		}

		/// <summary>
		/// These overrides have empty bodies and do not call the base class, so none of the base
		/// behavior runs on activation, deactivation or rendering.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnActivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnDeactivate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnBeforeRender(RenderInfo renderInfo)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnRender(RenderInfo renderInfo)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(GameObject go)
		{
			// Every MeshComponent below the GameObject is filed. Adding a mesh already in its set
			// leaves the set unchanged but still marks the batcher dirty.
			foreach(MeshComponent meshComponent in go.GetComponentsInChildren<MeshComponent>())
				AddToBatcher(meshComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(GameObject go)
		{
			// Every MeshComponent below the GameObject is removed from its set and queued for
			// removal.
			foreach(MeshComponent meshComponent in go.GetComponentsInChildren<MeshComponent>())
				RemoveToBatcher(meshComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(Component component)
		{
			// Same walk as the GameObject overload, starting from a component.
			foreach(MeshComponent meshComponent in component.GetComponentsInChildren<MeshComponent>())
				AddToBatcher(meshComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(Component component)
		{
			foreach(MeshComponent meshComponent in component.GetComponentsInChildren<MeshComponent>())
				RemoveToBatcher(meshComponent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Bake_private(int renderLayerCount, int[] renderLayers, int meshComponentsCount, nint meshComponentsHandle, int bufferCount, bool castShadow)
		{
			// Forwards to native code with this component's handle. The caller supplies the counts
			// that match the array and the handle.
			RunTimeBatcherComponent_Bake_private(Self, renderLayerCount, renderLayers, meshComponentsCount, meshComponentsHandle, bufferCount, castShadow);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ResetBindings_private(int meshComponentCount, nint meshComponentHandles)
		{
			// Forwards the handle array and its count to native code for this component.
			RunTimeBatcherComponent_ResetBindings_private(Self, meshComponentCount, meshComponentHandles);
		}

		#region Get/Set
		protected nint Owner_private
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				RunTimeBatcherComponent_SetOwner_private(Self, value);
			}
		}

		protected bool TintBatch_private
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				RunTimeBatcherComponent_SetTintBatch_private(Self, value);
			}
		}
		#endregion Get/Set

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddToBatcher(MeshComponent meshComponent)
		{
			// Meshes without layers fall into layer 0. A fresh array is built on each call, so
			// finding the existing entry depends on the map's comparer.
			var renderLayers = meshComponent.RenderLayers ?? new int[] { 0 };

			if(!MeshComponentsByRenderLayers.TryGetValue(renderLayers, out var meshComponents))
			{
				meshComponents = new Tuple<HashSet<MeshComponent>, HashSet<MeshComponent>>(new HashSet<MeshComponent>(), new HashSet<MeshComponent>());
				MeshComponentsByRenderLayers.Add(renderLayers, meshComponents);
			}

			// A mesh goes into exactly one set, chosen by its CastShadow value when it is added.
			if(meshComponent.CastShadow)
				meshComponents.Item2.Add(meshComponent);
			else
				meshComponents.Item1.Add(meshComponent);

			// Re-adding a mesh cancels any pending removal of it.
			MeshComponentsToRemove.Remove(meshComponent);
			Dirty = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveToBatcher(MeshComponent meshComponent)
		{
			var renderLayers = meshComponent.RenderLayers ?? new int[] { 0 };

			// A mesh whose layer array has no entry is ignored entirely. It is not queued for
			// removal and Dirty is not touched.
			if(!MeshComponentsByRenderLayers.TryGetValue(renderLayers, out var meshComponents))
				return;

			// The set is picked by the mesh's current CastShadow value, the same test AddToBatcher
			// used. Removing a mesh that is not in that set does nothing.
			if(meshComponent.CastShadow)
				meshComponents.Item2.Remove(meshComponent);
			else
				meshComponents.Item1.Remove(meshComponent);

			// Queued for removal whenever its layer entry exists, even if the mesh was not in the
			// set.
			MeshComponentsToRemove.Add(meshComponent);
			Dirty = true;
		}
	}
}
