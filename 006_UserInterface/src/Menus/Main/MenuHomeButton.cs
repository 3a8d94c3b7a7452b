using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Main
{
    /// <summary>
    /// Empty subclasses that only give the home and quit tabs distinct types.
    /// </summary>
    public partial class MenuHomeButton : AnimatedTabButton
    {
    }

    public partial class MenuQuitButton : AnimatedTabButton
    {
    }
}
