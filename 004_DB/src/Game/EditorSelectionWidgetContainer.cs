/*
 * Keeps a list of EditorSelectionWidget<T> for a List<T> collection and tracks which widget is
 * selected and whether the container itself is selected. The constructor receives the parent
 * object, default and selected colours, a collection name, the backing list and three callbacks,
 * matching the m_ fields that hold them. Public operations refresh widgets, react to a set of
 * selected GameObjects, show or hide, and add new elements.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
	using Ixtarex.Engine;
	using Ixtarex.Util;

	/// <summary>
	/// The new() constraint lets the container construct fresh T elements with new T().
	/// </summary>
	public class EditorSelectionWidgetContainer<T> where T : new()
	{
		private WidgetContainerCopmponent _container;
		private EditorSelectionWidget<T> _currentlySelectedWidget;
		private string _collectionType;
		private WidgetContainerCopmponent Container { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		private EditorSelectionWidget<T> CurrentlySelectedWidget { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
		private string CollectionType { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		public delegate void WidgetElementLambda(EditorSelectionWidget<T> selectionWidget);
		public delegate void WidgetObjectEvent(GameObject widgetGameObject);

		private readonly List<EditorSelectionWidget<T>> _widgets;
		/// <summary>
		/// Returns the internal list itself, not a copy, so changes made by callers alter the
		/// container's widget set.
		/// </summary>
		public List<EditorSelectionWidget<T>> Widgets { get { return _widgets; } }

		private bool _isContainerSelected;
		private bool IsContainerSelected { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// A widget counts as selected whenever the current selection reference is non-null.
		/// </summary>
		public bool IsWidgetSelected { get { return _currentlySelectedWidget != null; } }
		/// <summary>
		/// True when either flag holds: container unselected with a widget selected gives true,
		/// neither selected gives false.
		/// </summary>
		public bool HasAnySelection { get { return _isContainerSelected || IsWidgetSelected; } }

		private List<T> m_collectionReference = null;
		/// <summary>
		/// updateMethod and setupMethod share the WidgetElementLambda type, each taking one widget,
		/// while onAddNew is a WidgetObjectEvent taking the widget's GameObject.
		/// </summary>
		private WidgetElementLambda m_updateMethod = null;
		private WidgetElementLambda m_setupMethod = null;
		private WidgetObjectEvent m_onAddNew = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EditorSelectionWidgetContainer(
			GameObject parent,
			Ixtarex.Engine.Color defaultColor,
			Ixtarex.Engine.Color selectedColor,
			string collectionType,
			List<T> collectionReference,
			WidgetObjectEvent onAddNew,
			WidgetElementLambda updateMethod,
			WidgetElementLambda setupMethod) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateWidgets() { }

		/// <summary>
		/// Accepts any IEnumerable of GameObjects, so callers can pass a list, array or query.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateSelections(IEnumerable<GameObject> selections) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hide() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show() { }

		[Verb]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddNew() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SelectWidget(EditorSelectionWidget<T> selection) { }

		/// <summary>
		/// Its signature matches SelectionWidgetEvent, so it can be assigned to a widget's
		/// OnRemoved field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnWidgetRemoved(EditorSelectionWidget<T> widget) { }
	}
}
