/*
 * Shows one body-part reward in the gift menu: SetTask clears the card's selection, loads the
 * given body part into it, then hands the completion flags to the inherited check box logic.
 */
namespace UserInterface.Menus.Gift
{
    using System.Runtime.CompilerServices;
    using UserInterface.Shared.Gear;
    using BridgeTypes;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Aspects;

    [FastAccess]
    public class BodyPartGift : Gift
    {
        public BodyPartItem card;

        public void SetTask(DBGame.BodyPart bodyPart, bool complete, bool animate)
        {
            card.Selected = false;
            card.SetData(new BodyPartCard(bodyPart, true));
            PlayCheckBoxAnimation(complete, animate);
        }
    }
}
