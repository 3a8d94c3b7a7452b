namespace UserInterface.Menus.Options
{
    partial class GameSettingsPane
    {
        public void AddListeners()
        {
        }

        public int contentOffset { get; set; }
    }
}
