/*
 * Wraps two named text fields of a display clip in text boxes: a plain one for a coin amount and a
 * localized one for a title.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.ChestContents
{
    public class CoinsSummary : MovieClip
    {
        public TextBox Amount;
        [SharedComponents.Aspects.ComponentIdAccess(SharedComponents.Aspects.TextComponentIds.CommonTextId)]
        public LocalizedTextBox Title;

        public CoinsSummary()
        {
            // Each field is looked up by child name, so the clip must contain children with these
            // names.
            Amount = new TextBox(GetChildByName("txtAmount") as Ixtarex.Engine.UI.Flash.Text.Textfield);
            Title = new LocalizedTextBox(GetChildByName("txtResources") as Ixtarex.Engine.UI.Flash.Text.Textfield);
        }
    }
}
