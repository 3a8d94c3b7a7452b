namespace UserInterface
{
    /// <summary>What the events menu is given when it asks for the events' data.</summary>
    public class EventsMenuData
    {
    }
}
