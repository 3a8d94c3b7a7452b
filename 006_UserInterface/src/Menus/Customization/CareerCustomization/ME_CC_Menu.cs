using UserInterface.Core.Navigation;

namespace UserInterface.Menus.Customization.CareerCustomization
{
    /// <summary>The career customization menu: opens on the section and button in MenuUtilities.MenuData.</summary>
    public class ME_CC_Menu : MenuPlus
    {
    }
}
