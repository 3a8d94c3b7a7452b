/*
 * Groups the defensive help texts: a title, a subtitle and two tip elements of distinct types.
 * SetLanguage is the only method.
 */
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class DefensiveMenuTexts : MovieClip
    {
        public Textfield title;
        public Textfield subTitle;
        public DefensiveTip1 tip1;
        public DefensiveTip2 tip2;

        public void SetLanguage()
        {
        }
    }
}
