namespace UserInterface.Core
{
    /// <summary>A menu, as the handlers called when a menu part hides are handed it.</summary>
    public interface IMenu
    {
    }
}
