using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Options
{
    /// <summary>One cell of the credits grid (AboutPane): the organisation's title, the job title, the credit
    /// labels ("label_credit1", ...) found among its assets, and the clip shown while it is selected.</summary>
    public class CreditsPanel : MovieClip
    {
        public Textfield title;
        public Textfield subTitle;
        public MovieClip selected;

        public AssetFinder assets
        {
            get { return AssetFinder.Instance; }
        }
    }
}
