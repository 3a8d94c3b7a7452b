namespace UserInterface.Menus.Shared
{
    partial class ClubManagementButton
    {
        public void focus()
        {
        }
    }
}
