using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// The scrolling list the room lists derive from: it tells its subclasses when the data source changes and
    /// when an item view is to show the entry at an index.
    /// </summary>
    public class ScrollingList : MovieClip
    {
        /// <summary>Whether the list scrolls a page at a time.</summary>
        public bool pagingEnabled { get; set; }

        /// <summary>Whether the list scrolls at its faster speed.</summary>
        public bool faster { get; set; }

        protected virtual void OnDataSourceChange(IDataListSource dataSource, IDataListSource previousDataSource)
        {
        }

        protected virtual void SetItem(DisplayObject item, int index)
        {
        }
    }
}
