/*
 * Front face of a card. SetData picks the icon frame and rarity frames from the card's gear item
 * and writes the localized card count. Width is measured from bottomFill only, and ResetPosition
 * restores InitPos with a fixed scale.
 */
namespace UserInterface.Menus.ChestContents
{
    using SharedComponents.Localization;
    using Ixtarex.Engine;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Text;
    using UserInterface.Shared.Gear;
    using Strings;

    public class CardFront : MovieClip
    {
        public CardIcon icon;
        public Textfield count;
        public Vector2 InitPos { get; set; }
        public MovieClip bottomFill;

        public override float Width
        {
            get
            {
                // For example, a fill 100 wide at ScaleX 1.85 gives 185.
                return bottomFill.Width * ScaleX;
            }
        }

        public void SetData(BridgeTypes.CardData data, int numberOfCards)
        {
            icon.GotoAndStop(data.gearItem.m_icon);
            // The rarity value, cast to int, is the frame number for both the background and the
            // fill, which keeps them matched.
            icon.rarityBackground.GotoAndStop((int) data.gearItem.m_rarity);
            bottomFill.GotoAndStop((int) data.gearItem.m_rarity);
            count.Text = Global.TimesNumber.GetLocalizedString(numberOfCards);
        }

        public void ResetPosition()
        {
            X = InitPos.X;
            Y = InitPos.Y;
            // The scale is set to 1.85 whatever it was before, not to a stored value.
            ScaleX = 1.85f;
            ScaleY = 1.85f;
        }
    }
}
