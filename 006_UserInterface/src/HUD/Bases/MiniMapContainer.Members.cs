namespace UserInterface.HUD.Bases
{
    partial class MiniMapContainer
    {
        /// <summary>Plays the panel from label: onStart runs as it starts, onLoaded(true) when the clip has played
        /// to its end (the show is done).</summary>
        public void Appear(string label, System.Action onStart, System.Action<bool> onLoaded, bool playFromStart)
        {
            gotoAndPlay(label, clip => onLoaded(true));
            onStart();
        }

        /// <summary>Plays the panel's hide from its hide_start label.</summary>
        public void Hide()
        {
            Hide(HIDE_START);
        }

        /// <summary>Plays the panel from label (its hide animation).</summary>
        public void Hide(string label)
        {
            gotoAndPlay(label);
        }
    }
}
