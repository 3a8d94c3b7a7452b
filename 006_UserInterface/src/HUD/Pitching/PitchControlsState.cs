/*
 * Lists three pitch control states in declared order, starting at zero.
 */
namespace UserInterface.HUD.Pitching {
    public enum PitchControlsState {
        WaitingForPitchSelection,
        ReadyToPitch,
        Pitched
    }
}
