using Ixtarex.Engine.UI.Flash.Display;

// The training menu makes its title, buttons and filters itself, for its root and on its page (the clip they are
// put on); a part made by the scene keeps its parameterless constructor.
namespace UserInterface.Menus.Shared
{
    partial class BackButton
    {
        public BackButton() { }

        public BackButton(object root, DisplayObjectContainer page) { page.addChild(this); }
    }

    partial class MenuTitle
    {
        public MenuTitle() { }

        public MenuTitle(object root, DisplayObjectContainer page) { page.addChild(this); }
    }

    partial class MenuSubtitle
    {
        public MenuSubtitle() { }

        /// <summary>A subtitle of the root, put on no page.</summary>
        public MenuSubtitle(object root) { }
    }
}

namespace UserInterface.Menus.Shared.Interactive
{
    partial class ConfirmButton
    {
        public ConfirmButton() { }

        public ConfirmButton(object root, DisplayObjectContainer page) { page.addChild(this); }
    }

    partial class CurrencyButton
    {
        public CurrencyButton() { }

        public CurrencyButton(object root, DisplayObjectContainer page) { page.addChild(this); }
    }

    partial class InfoButton
    {
        public InfoButton() { }

        /// <summary>An info button of the text infoId.</summary>
        public InfoButton(object root, DisplayObjectContainer page, int infoId)
        {
            InfoId = infoId;
            page.addChild(this);
        }

        /// <summary>The id of the text the button tells.</summary>
        public int InfoId { get; }
    }
}

namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteFilters
    {
        public AthleteFilters(object root, DisplayObjectContainer page) { page.addChild(this); }
    }
}
