/*
 * Generic editor component tying one element of type T to an editable shape, sized as a quad
 * through width, height and floor snapping, or as a circle through a radius, with yaw and roll
 * values for vertical alignment. Settings are setter-only properties whose property-grid
 * visibility is tied by name to IsQuad, IsCircle and VerticalAligned. Init takes the associated
 * element, and OnRemoved and AddClicked are public callback fields an owner can assign.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Game
{
	using Ixtarex.Engine;
	using Ixtarex.Util;

	[KeepInHeadlessMode(false)]
	public class EditorSelectionWidget<T> : Ixtarex.Engine.Component
	{
		/// <summary>
		/// The delegate receives the widget itself, so one handler can serve many widgets and still
		/// tell them apart.
		/// </summary>
		public delegate void SelectionWidgetEvent(EditorSelectionWidget<T> widget);

		public SelectionWidgetEvent OnRemoved;
		public GenericCallback AddClicked;

		private bool _IsQuad;
		private EditorDrawOptions _DrawType;

		private float _Width;
		private float _Height;
		private float _Radius;
		private float _Yaw;
		private bool _SnapToFloor;
		private T _associatedElement;
		/// <summary>
		/// The numeric prefixes make "1. Size Values" come before "2. Editable Rotation Values" in
		/// text order.
		/// </summary>
		public const string SIZE_CATEGORY = "1. Size Values";
		public const string ROTATION_CATEGORY = "2. Editable Rotation Values";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(T element) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnStart() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEditorUpdate() { }

		#region Editor Inputs
		[Verb]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FlipNormal() { }

		[Verb]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNew() { }
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnDestroy() { }

		#region Draw Settings
		/// <summary>
		/// Hidden from the property grid, yet RollDegrees and YawDegrees name it in their VisibleIf
		/// strings, so renaming it means updating those strings.
		/// </summary>
		[Browsable(false)]
		public bool VerticalAligned { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[Category(SIZE_CATEGORY)]
		[VisibleIf("IsQuad")]
		public float Height { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[Browsable(false)]
		public EditorDrawOptions DrawType { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[VisibleIf("VerticalAligned")]
		[Category(ROTATION_CATEGORY)]
		public float RollDegrees { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[VisibleIf("VerticalAligned")]
		[Category(ROTATION_CATEGORY)]
		public float YawDegrees { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[VisibleIf("IsQuad")]
		public bool SnapBaseToFloor { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[Browsable(false)]
		public Color DrawColour { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[VisibleIf("IsCircle")]
		public float Radius { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[Browsable(false)]
		public float Size { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[Category(SIZE_CATEGORY)]
		[VisibleIf("IsQuad")]
		public float Width { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		[Browsable(false)]
		public Vector3 DrawPoint2 { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		#endregion

		#region Properties
		/// <summary>
		/// Protected setter so subclasses can change the associated element.
		/// </summary>
		protected T AssociatedElement { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		/// <summary>
		/// Referenced by name from VisibleIf on Height, Width and SnapBaseToFloor, as IsCircle is
		/// from Radius, so a rename must change those strings as well.
		/// </summary>
		private bool IsQuad { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		private bool IsCircle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		#endregion
	}
}
