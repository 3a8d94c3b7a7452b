/*
 * Six claim button states, with DISABLED as 0 and the default.
 */
namespace UserInterface.Menus.Quest {
    public enum ClaimButtonState {
        DISABLED,
        CLAIM,
        DONE,
        ACTIVE,
        CLAIMED,
        CLAIMING,
    }
}
