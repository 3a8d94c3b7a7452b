/*
 * GetStar takes an int and always returns null, because default for the class GetStarResult is
 * null. The nested types give each star a textfield whose SetVar takes two strings and has an
 * empty body.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class StatsStarsSmallRight
    {
        public StatsStarsSmallRight.GetStarResult GetStar(int value0)
        {
            return default;
        }

        public class GetStarResult
        {
            public StatsStarsSmallRight.GetStarResult.TextfieldData textfield { get; set; }

            public class TextfieldData
            {
                public void SetVar(string value0, string value1)
                {
                }
            }
        }
    }
}
