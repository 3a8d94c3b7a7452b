using UserInterface.Menus.Shared.HUD;

namespace UserInterface.Menus.Substitute
{
    partial class SubstitutePanel
    {
        public object Enable()
        {
            return default;
        }

        public bool SetPitch(PitchControlsData data, PitchTypeStatSub pitchType1, int value2, bool nextIndex)
        {
            return default;
        }

        public object state { get; set; }
    }
}
