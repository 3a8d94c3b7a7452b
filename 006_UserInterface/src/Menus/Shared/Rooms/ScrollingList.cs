using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// The scrolling list the room lists derive from: it tells its subclasses when the data source changes and
    /// when an item view is to show the entry at an index.
    /// </summary>
    public class ScrollingList : MovieClip
    {
        protected virtual void OnDataSourceChange(IDataListSource dataSource, IDataListSource previousDataSource)
        {
        }

        protected virtual void SetItem(DisplayObject item, int index)
        {
        }
    }
}
