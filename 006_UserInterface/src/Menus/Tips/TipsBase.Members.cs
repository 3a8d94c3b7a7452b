/*
 * Gives TipsBase a generic Get, typed by the caller, that takes an int.
 */
namespace UserInterface.Menus.Tips
{
    partial class TipsBase
    {
        public T Get<T>(int value0)
        {
            return default;
        }
    }
}
