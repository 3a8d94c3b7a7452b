namespace SharedComponents.UserInterface.Control
{
    partial class TabAudioButton
    {
        public string ACTIVATED { get; set; }

        public string DEACTIVATED { get; set; }

        public bool isClickable { get; set; }
    }
}
