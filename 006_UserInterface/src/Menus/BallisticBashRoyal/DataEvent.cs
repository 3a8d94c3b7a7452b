namespace UserInterface.Menus.BallisticBashRoyal
{
    /// <summary>An event by its name, dispatched through EventDispatcher.</summary>
    public class DataEvent
    {
        public string Type { get; }

        public DataEvent(string type)
        {
            Type = type;
        }
    }

    /// <summary>An event by its name with a value.</summary>
    public class DataEvent<T> : DataEvent
    {
        public T Data { get; }

        public DataEvent(string type, T data) : base(type)
        {
            Data = data;
        }
    }
}
