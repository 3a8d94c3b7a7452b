/*
 * Declares CurrencySpendMenu as a class without members of its own.
 */
namespace UserInterface.Menus.Options
{
    public class CurrencySpendMenu
    {
    }
}
