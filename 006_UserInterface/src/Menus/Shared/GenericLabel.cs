/*
 * Binds a localization id to an optional text field named tf.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared
{
    public class GenericLabel : MovieClip
    {
        public Textfield tf;
        
        public void SetText(LocId locId)
        {
            if(tf == null)
            {
                return;
            }

            // Each call wraps tf in a new TextBox starting from empty text, then assigns the id.
            var textBox = new TextBox(tf, "");
            textBox.LocId = locId;
        }
    }
}
