/*
 * Declares generic GetProgression, which returns a T for an id object.
 */
namespace UserInterface.Menus.Customization
{
    public class ProgressionManager
    {
        public T GetProgression<T>(object id)
        {
            return default;
        }
    }
}
