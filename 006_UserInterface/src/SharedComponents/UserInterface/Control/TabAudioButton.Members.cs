namespace SharedComponents.UserInterface.Control
{
    partial class TabAudioButton
    {
        /// <summary>The kind of sound a tab plays when tapped.</summary>
        public enum AudioType
        {
            BUTTON,
            TAB
        }

        public TabAudioButton()
        {
        }

        public TabAudioButton(AudioType audioType)
        {
            Audio = audioType;
        }

        public AudioType Audio { get; }

        /// <summary>The clip the tab lays its content in: the tab itself.</summary>
        public Ixtarex.Engine.UI.Flash.Display.MovieClip Holder
        {
            get { return this; }
        }

        public string ACTIVATED { get; set; } = Active;

        public string DEACTIVATED { get; set; } = Inactive;

        public bool isClickable { get; set; }
    }
}
