/*
 * A partial class holding a submenu's button, its two titles, a frame name, a section, and a
 * DescriptionButtonData list, with buttonsCount stored separately from that list.
 */
using UserInterface.Menus.Main;
using System.Collections.Generic;
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Main {
    public partial class SubMenuData {
        public MenuMainButton button;
        public LocId submenuTitle;
        public LocId menuTitle;
        public int buttonsCount;
        public string frame;
        public List<DescriptionButtonData> buttonsData;
        public MainMenuSections section;
    }
}
