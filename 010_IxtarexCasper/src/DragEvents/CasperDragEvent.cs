namespace Ixtarex.Casper.DragEvents
{
	/// <summary>Event names of a dragged scroll pane: the drag begins, the scroll moves, the drag ends.</summary>
	public static class CasperDragEvent
	{
		public const string DRAG_BEGIN = "dragBegin";
		public const string SCROLL_DRAG_CHANGE = "scrollDragChange";
		public const string DRAG_COMPLETE = "dragComplete";
	}
}
