/*
 * Arrow kinds: None is 0, single to triple up arrows are 1 to 3, and single to triple down arrows
 * are 4 to 6.
 */
using Ixtarex.Engine.UI.Controls;
using UserInterface.Menus.Customization;
using UserInterface.Menus.Main;
using UserInterface.Menus.Options;
using UserInterface.Menus.Quest;
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Shared {
    public enum ArrowType {
        None,
        Up,
        UpDouble,
        UpTriple,
        Down,
        DownDouble,
        DownTriple
    }
}
