/*
 * Holds the data for one zipline node: forward and backward speeds, times to the next node,
 * inverse distances, sampled path points and two spline handles. Unless SplitSpline is set,
 * setting either handle makes the other point the opposite way while keeping its own length. The
 * world-space properties convert through the game object's transform and then call the local
 * setters, so edits made with handles in the editor are mirrored too.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.VSSFramework;


namespace Game.Components.Sim.ZipLines
{
	[Component("ZipLines/ZipLinePoint", true)]
    public class ZipLinePoint : Component
	{

		public float ForwardSpeed { get; set; }
		public float BackwardSpeed { get; set; }
		protected Vector3 m_forwardSpline = new Vector3(0.0f, 0.0f, 0.0f);
		public Vector3 ForwardSpline
		{
			get { return m_forwardSpline; }
			set
			{
				m_forwardSpline = value;

				// A zero-length handle has no direction, so it is not mirrored; e.g. forward
				// (2,0,0) with a backward length of 3 gives backward (-3,0,0).
				if (!SplitSpline && m_forwardSpline.LengthSq > 0)
				{
					m_backwardSpline = m_forwardSpline.GetNormalized() * -m_backwardSpline.Length;
				}
			}
		}
		protected Vector3 m_backwardSpline = new Vector3(0.0f, 0.0f, 0.0f);
		public Vector3 BackwardSpline
		{
			get { return m_backwardSpline; }
			set
			{
				m_backwardSpline = value;

				if (!SplitSpline && m_backwardSpline.LengthSq > 0)
				{
					m_forwardSpline = m_backwardSpline.GetNormalized() * -m_forwardSpline.Length;
				}
			}
		}

		public bool SplitSpline { get; set; } = false;
		public float InverseForwardDistance { get; set; }
		public float InverseBackwardsDistance { get; set; }
		public float ForwardTimeToNextNode { get; set; }
		public float BackwardTimeToNextNode { get; set; }
		public Vector3 [] pathPoints { get; set; }
		public ZiplineModelChunk[] modelChunks { get; set; }

		[SharedComponents.EditorExtensions.PropertyDrawers.Vector3WorldPointInspector.WorldPointHandle(0.025f, true, 0f, 1f, 1f, 1f)]
		public Vector3 WorldSpaceForwardSpline
		{
			get { return GameObject.ObjectToWorld(ForwardSpline); }
			set { ForwardSpline = GameObject.WorldToObject(value); }
		}

		[SharedComponents.EditorExtensions.PropertyDrawers.Vector3WorldPointInspector.WorldPointHandle(0.025f, true, 0f, 1f, 1f, 1f)]
		public Vector3 WorldSpaceBackwardSpline
		{
			get { return GameObject.ObjectToWorld(BackwardSpline); }
			set { BackwardSpline = GameObject.WorldToObject(value); }
		}

		/// <summary>
		/// True returns the forward time, false the backward time.
		/// </summary>
		public float GetTimeToNextNode(bool direction)
		{
				return direction ? ForwardTimeToNextNode : BackwardTimeToNextNode;
		}
	}
}
