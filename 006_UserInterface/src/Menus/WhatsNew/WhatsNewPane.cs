/*
 * A MovieClip subclass for one entry, with a loader clip, title and description text fields and a
 * private image. It has methods to set text from two LocId values and to set or remove an image by
 * path.
 */
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;

namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewPane : MovieClip
    {
        public MovieClip loader;
        public Textfield title;
        public Textfield desc;

        private Image image;

        public WhatsNewPane()
        {

        }

        public void SetText(LocId titleText, LocId descText )
        {
        }

        public void SetImage(string path)
        {
        }

        public void RemoveImage()
        {
        }
    }
}
