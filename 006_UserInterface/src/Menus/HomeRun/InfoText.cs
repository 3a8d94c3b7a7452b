/*
 * Panel whose title and description are set together from two localization ids, such as the
 * home-run team select title and description.
 */
#region

using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

#endregion

namespace UserInterface.Menus.HomeRun
{

    public partial class InfoText : MovieClip, IFastAccess
    {
        public Textfield title;
        public Textfield description;

        public InfoText()
        {
        }

        public void SetText(LocId titleLocId, LocId descLocId)
        {
            this.title.text = this.GetLocalizedText(titleLocId);
            this.description.text = this.GetLocalizedText(descLocId);
        }
    }
}
