using System;

namespace UserInterface.Menus.HomeRun
{
    partial class CardAthleteAnimation
    {
        public void ShowCard()
        {
        }

        public object contentID { get; set; }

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
