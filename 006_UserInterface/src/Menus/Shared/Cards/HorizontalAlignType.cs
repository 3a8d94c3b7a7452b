/*
 * An internal enum with a single member, Center, explicitly set to zero.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Shared.Cards {
    enum HorizontalAlignType {
        Center = 0,
    }
}
