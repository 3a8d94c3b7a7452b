/*
 * Declares a partial MovieClip tooltip with a public title Textfield and a SetTitle method that
 * takes a LocId, plus two subclasses that add nothing.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Strategy
{
    /// <summary>
    /// Adds no members, so the Small and Big variants differ from DefensiveToolTip only by type.
    /// </summary>
    public class DefensiveToolTipSmall : DefensiveToolTip
    {
    }

    public class DefensiveToolTipBig : DefensiveToolTip
    {
    }

    public partial class DefensiveToolTip : MovieClip
    {
        public Textfield title = null;

        public void SetTitle(LocId text)
        {
        }
    }
}
