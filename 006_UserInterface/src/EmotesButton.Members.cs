namespace UserInterface.HUD.Emotes
{
    partial class EmotesButton
    {
        /// <summary>Puts the button on screen or takes it off.</summary>
        public void Show(bool shown)
        {
            Visible = shown;
        }

        /// <summary>Lets the button be pressed or not (its look follows).</summary>
        public void SetEnabled(bool enabled)
        {
            Enabled = enabled;
        }
    }
}
