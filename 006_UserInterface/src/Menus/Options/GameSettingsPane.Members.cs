namespace UserInterface.Menus.Options
{
    partial class GameSettingsPane
    {
        /// <summary>The pane's scrolled body as the settings content (null while it holds another clip).</summary>
        public new GameSettingsContent Content
        {
            get { return base.Content as GameSettingsContent; }
        }

        /// <summary>The body's own listeners (GameSettings adds its sliders' and toggles' one by one).</summary>
        public void AddListeners()
        {
            Content?.AddListeners();
        }

        public int contentOffset { get; set; }
    }
}
