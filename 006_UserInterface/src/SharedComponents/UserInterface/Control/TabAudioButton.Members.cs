namespace SharedComponents.UserInterface.Control
{
    partial class TabAudioButton
    {
        public string ACTIVATED { get; set; } = Active;

        public string DEACTIVATED { get; set; } = Inactive;

        public bool isClickable { get; set; }
    }
}
