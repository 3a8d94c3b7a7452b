/*
 * Lays out CardFront items in a horizontal list, taking its layout from a template card placed
 * inside it. The constructor removes that card and uses its position for margins, with spacing 10
 * and its width plus 10 as CardSpace. SetItems resizes the list to the data and refreshes it,
 * while AddNewItem appends one card.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using System.Collections.Generic;

namespace UserInterface.Menus.ChestContents
{
    public class SummaryCardList : DisplayList<CardFront>
    {
        private float _cardSpace;
        public float CardSpace
        {
            get
            {
                // The getter returns the slot width scaled by ScaleX, matching the list's
                // on-screen size. A template width of 190 stores 200, and with ScaleX 0.5 the
                // getter returns 100.
                return _cardSpace * ScaleX;
            }

            set
            {
                this._cardSpace = value;
            }
        }

        public SummaryCardList() : base(Direction.Horizontal)
        {
            CardFront c = GetChildAt(0) as CardFront;
            // Without a template child, the default configuration stays and CardSpace stays 0.
            if (c != null)
            {
                c.Parent.RemoveChild(c);
                SetConfiguration(new DisplayList<CardFront>.Config()
                {
                    MarginLeft = c.X,
                    MarginRight = c.X,
                    MarginTop = c.Y,
                    MarginBottom = c.Y,
                    Spacing = 10
                });
                CardSpace = c.Width + 10;
            }
        }

        public void SetItems(List<CardData> data, List<int> numberOfCardsList)
        {
            while (NumItems > data.Count)
            {
                PopItem(false);
            }

            while (NumItems < data.Count)
            {
                CardFront item = new CardFront();
                AddItem(item, false);
            }

            // numberOfCardsList must have at least as many entries as data.
            for (int i = 0; i < data.Count; i++)
            {
                ItemAt(i).SetData(data[i], numberOfCardsList[i]);
            }

            Refresh();
        }

        public void AddNewItem(CardData data, int numberOfCards)
        {
            CardFront item = new CardFront();
            AddItem(item, true);
            item.SetData(data, numberOfCards);
        }
    }
}
