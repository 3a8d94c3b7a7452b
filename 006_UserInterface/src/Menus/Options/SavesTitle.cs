/*
 * Title clip for the saves screen, with a single text field, tf, for its title.
 */
using Game;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Core;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Options
{
    public class SavesTitle : MovieClip
    {
        public Textfield tf;

        [Ixtarex.Aspects.Translate]
        public void SetTitle(string text)
        {
        }
    }
}
