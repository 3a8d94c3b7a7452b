/*
 * Title clip whose background width can be set apart from its label text field.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared
{
    //Used with label:textfield
    public class PageTitle : MovieClip
    {
        public MovieClip bg;
        public Textfield label;

        /// <summary>
        /// Only the background is resized; the label keeps its own width.
        /// </summary>
        public void SetBackgroundWidth(float width)
        {
            bg.width = width;
        }
    }
}
