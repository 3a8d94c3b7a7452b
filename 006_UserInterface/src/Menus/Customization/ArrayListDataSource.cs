using System.Collections.Generic;

namespace UserInterface.Menus.Customization
{
    /// <summary>A list source over the given items, in their order.</summary>
    public class ArrayListDataSource<T> : IDataListSource
    {
        public List<T> Items { get; }

        public ArrayListDataSource(IEnumerable<T> items)
        {
            Items = new List<T>(items);
        }
    }
}
