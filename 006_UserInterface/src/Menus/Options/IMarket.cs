/*
 * Exposes a static Market object, null until assigned. Callers read the number of overs and a main
 * version string through it, and MarketType also offers a getInstance of its own.
 */
namespace UserInterface.Menus.Options
{
    public class IMarket
    {
        public static IMarket.MarketType Market { get; set; }

        public class MarketType
        {
            public object GetNoOfOvers()
            {
                return default;
            }

            public string MainVersion()
            {
                return default;
            }

            public IMarket.MarketType getInstance()
            {
                return default;
            }
        }
    }
}
