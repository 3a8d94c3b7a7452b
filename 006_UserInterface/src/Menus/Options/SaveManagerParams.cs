/*
 * Pair of the save manager option and the user status, which SaveManagerMenu reads to decide slot
 * visibility and back behaviour.
 */
namespace UserInterface.Menus.Options
{
    public class SaveManagerParams
    {
        public SaveManagerParams(SaveManagerOptions option, UserStatus status)
        {
            this.status = status;
            this.saveManagerOption = option;
        }
        public UserStatus status;
        public SaveManagerOptions saveManagerOption;
    }
}
