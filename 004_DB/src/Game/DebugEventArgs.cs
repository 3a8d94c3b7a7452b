/*
 * Serializable argument classes for debug-draw game events, nested inside DebugEventArgs. Each
 * shape variant derives from the abstract DrawDebugArgs, so every one carries a duration and the
 * DeploymentType it was sent from, and code typed to DrawDebugArgs accepts any shape; only the
 * line and circle variants add a field of their own.
 */
using System;
using System.Runtime.CompilerServices;

namespace Game
{
	public class DebugEventArgs
	{
		#region DebugEventTypes
		[Serializable]
		public abstract class DrawDebugArgs : GameEventArgs
		{
			public float duration;
			public DeploymentType sentFrom;

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected DrawDebugArgs() { }
		}
		[Serializable]
		public class LineDrawDebugArgs : DrawDebugArgs
		{
			/// <summary>
			/// Used by lines given as a start, direction and length rather than two end points.
			/// </summary>
			public float length;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LineDrawDebugArgs() { }
		}

		[Serializable]
		public class PointDrawDebugArgs : DrawDebugArgs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PointDrawDebugArgs() { }
		}

		[Serializable]
		public class PolyDrawDebugArgs : DrawDebugArgs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PolyDrawDebugArgs() { }
		}

		[Serializable]
		public class DrawArrowDebugArgs : DrawDebugArgs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DrawArrowDebugArgs() { }
		}

		[Serializable]
		public class CircleDrawDebugArgs : DrawDebugArgs
		{
			public float radius;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CircleDrawDebugArgs() { }
		}
		#endregion
	}
}
