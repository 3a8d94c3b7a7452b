/*
 * A four-value enum; BALLISTIC_BASH is 0 and is therefore the default.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.HomeRun {
    public enum HRStarSelectMode {
        BALLISTIC_BASH,
        BALLISTIC_BASH_ROYAL,
        ALL_STAR,
        LEGEND,
    }
}
