/*
 * A localized text box used for the gear item's title, which BodyPartItem sets from the card's
 * title id.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Gear
{
    public class ItemName : LocalizedTextBox, IFastAccess
    {
        public ItemName()
            : base()
        {
        }
    }
}
