/*
 * Main menu sections, valued 0 to 7 in declared order, with SUB_MENUS last.
 */
using UserInterface.Menus.Main;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Main {
    public enum MainMenuSections {
        Play,
        Career,
        Arcade,
        UserProfile,
        Options,
        Customize,
        HomeRun,
        SUB_MENUS,
    }
}
