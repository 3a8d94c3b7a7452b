using UserInterface.Menus.Shared.HUD;

namespace UserInterface.Menus.Substitute
{
    partial class SubstitutePanel
    {
        public object Enable()
        {
            return default;
        }

        /// <summary>Shows the pitcher's pitch of that slot (1 to 4) on the icon, or hides the icon when he has
        /// no such pitch; true when shown.</summary>
        public bool SetPitch(PitchControlsData data, PitchTypeStatSub pitchType, int slot, bool nextIndex)
        {
            bool shown = data.pitches != null && slot >= 1 && slot <= data.pitches.Count;
            pitchType.SetData(shown ? UserInterface.Menus.Shared.HUD.PitchData.From(data.pitches[slot - 1]) : null);
            return shown;
        }

        public object state { get; set; }
    }
}
