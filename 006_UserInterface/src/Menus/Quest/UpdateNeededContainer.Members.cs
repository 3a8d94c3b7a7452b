namespace UserInterface.Menus.Quest
{
    partial class UpdateNeededContainer
    {
        public void Hide()
        {
        }
    }
}
