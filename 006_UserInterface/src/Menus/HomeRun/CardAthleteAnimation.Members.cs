/*
 * Gives CardAthleteAnimation a ShowCard call, a content id, and text fields for the name and the
 * description. It also holds a nav item with its click handler, and a years-played holder with its
 * text.
 */
using System;

namespace UserInterface.Menus.HomeRun
{
    partial class CardAthleteAnimation
    {
        public void ShowCard()
        {
        }

        public object contentID { get; set; }

        /// <summary>The card's name and description texts.</summary>
        public Ixtarex.Engine.UI.Flash.Text.Textfield txtName;
        public Ixtarex.Engine.UI.Flash.Text.Textfield PlayerDescription;

        /// <summary>
        /// Settable and null until assigned, as is txtYearsPlayed, so a click handler or years text
        /// can only be set after these are.
        /// </summary>
        public CardAthleteAnimation.NavItemData navItem { get; set; }

        public CardAthleteAnimation.TxtYearsPlayedData txtYearsPlayed { get; set; }

        public class NavItemData
        {
            public Action<object> clickHandler { get; set; }
        }

        public class TxtYearsPlayedData
        {
            public object text { get; set; }
        }
    }
}
