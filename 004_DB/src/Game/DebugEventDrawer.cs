/*
 * Editor-only engine component for debug shape drawing, kept out of headless mode by
 * KeepInHeadlessMode(false). Its static methods form two groups: the Send* methods take an
 * OnlineMessageHandler and have shapes matching the DebugEventArgs variants, while the Draw*
 * methods take no handler. SendDebugDrawMessage accepts any DebugEventArgs.DrawDebugArgs, and
 * OnDebugDraw takes a GameEvent, a sender SharedObjectId and a GameEventArgs, the base type of
 * those argument classes.
 */
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
	[KeepInHeadlessMode(false)]
	[EditorOnly]
	public class DebugEventDrawer : Component
	{
		/// <summary>
		/// Server and client debug drawing have separate flags, set through DrawServerDebug and
		/// DrawClientDebug; each DrawDebugArgs records the DeploymentType a shape came from.
		/// </summary>
		private bool _DrawServerDebug;
		private bool _DrawClientDebug;
		private bool _UseDeploymentColors;
		private float _DefaultDrawDuration;
		private float _DefaultPointDrawSize;

		/// <summary>
		/// Send* methods default duration to -1, whereas the local Draw* methods default it to 0,
		/// so an omitted duration passes a different value depending on the group called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SendDrawCircleEvent(OnlineMessageHandler messageHandler, Vector3 center, float radius, Color color, float duration = -1) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SendDrawLineEvent(OnlineMessageHandler messageHandler, Vector3 lineStart, Vector3 lineEnd, Color color, float duration = -1) { }
		/// <summary>
		/// This overload takes a start, direction and length, the same data LineDrawDebugArgs holds
		/// in its length field; the overload above takes two end points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SendDrawLineEvent(OnlineMessageHandler messageHandler, Vector3 lineStart, Vector3 direction, float length, Color color, float duration = -1) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SendDrawPointEvent(OnlineMessageHandler messageHandler, Vector3 point, Color color, float duration = -1) { }
		/// <summary>
		/// Polygons are given as exactly four corner points, both here and in DrawPoly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SendDrawPolyEvent(OnlineMessageHandler messageHandler, Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4, Color color, float duration = -1) { }
		/// <summary>
		/// Unlike the other Send* methods, the arrow variant also takes an Ixtarex.Engine.World.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SendDrawArrowEvent(OnlineMessageHandler messageHandler, Ixtarex.Engine.World world, Vector3 position, Vector3 dir, Color color, float duration = -1) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawDebugPoint(Vector3 center, float size, Color colour, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawOrientedAxes(Vector3 center, Quaternion rotation, float size, float duration = 0) { }
		/// <summary>
		/// lineCount defaults to 2 for the capsule and sphere but to 10 for the cone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawDebugCapsule(Vector3 center, float radius, float height, Color colour, int lineCount = 2, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawDebugSphere(Vector3 center, float radius, Color colour, int lineCount = 2, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawDebugCone(Vector3 center, float radius, float height, Color colour, int lineCount = 10, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawArrow(Vector3 position, Vector3 dir, Color colour, float duration = 0) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawLine(Vector3 start, Vector3 dir, float length, Color colour, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawLine(Vector3 start, Vector3 end, Color colour, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawCircle(Vector3 center, float radius, Color colour, float duration = 0) { }
		/// <summary>
		/// filled defaults to true, so callers wanting an outline must pass false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawPoly(Vector3 point1, Vector3 point2, Vector3 point3, Vector3 point4, Color colour, bool filled = true, float duration = 0) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawPoint(Vector3 point, float size, Color colour, float duration = 0) { }
		/// <summary>
		/// chestCatchHeight and jumpCatchHeight default to -1 and drawDuration to 30, longer than
		/// the 0 default of the other Draw* methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawBallMotionPoints(List<BallMotionPoint> motionPoints, OnlineMessageHandler messageHandler, int granularity, bool flatten, float chestCatchHeight = -1, float jumpCatchHeight = -1, float drawDuration = 30f) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnStart() { }

		/// <summary>
		/// Protected and static, so derived components can call it without an instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void SendDebugDrawMessage(OnlineMessageHandler messageHandler, DebugEventArgs.DrawDebugArgs drawArgs) { }

		/// <summary>
		/// These properties expose only setters, so the values cannot be read back through them.
		/// </summary>
		public bool DrawServerDebug { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public bool DrawClientDebug { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public bool UseDeploymentColors { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public Color ClientOverrideColor { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public Color ServerOverrideColor { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		public float DefaultDrawDuration { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		public float DefaultPointDrawSize { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnDestroy() { }

		/// <summary>
		/// Protected, with the event-handler parameter list of a GameEvent, its sender id and the
		/// GameEventArgs payload.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnDebugDraw(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args) { }
	}
}
