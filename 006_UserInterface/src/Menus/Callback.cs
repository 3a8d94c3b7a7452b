namespace UserInterface.Menus
{
    /// <summary>The menus' callback names and hooks, grouped by screen (partial parts beside the screens).</summary>
    public static partial class Callback
    {
    }
}
