namespace SharedComponents.UserInterface.Control
{
    partial class GenericAudioButton
    {
        public bool Disabled { get; set; }

        public object STATE_DISABLED { get; set; }

        public object STATE_ROLLOVER { get; set; }

        public object STATE_SELECTED { get; set; }

        public object kChildState_Highlighted { get; set; }

        public object kChildState_Pressed { get; set; }

        public object m_CurChildState { get; set; }
    }
}
