/*
 * LOAD_GAME is 0 and the default, while NONE comes last with the value 5.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Options {
    public enum SaveManagerOptions {
        LOAD_GAME,
        NEW_GAME,
        DELETE_GAME,
        DEFAULT,
        FORCE_LOCK,
        NONE,
    }
}
