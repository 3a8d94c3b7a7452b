using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.MatchOptions
{
    partial class StadiumInfo
    {
        public MatchOptionsButton GetStadiumFromString(string value0)
        {
            return default;
        }

        public object ScaleXTween(object textUnit, float multiplier, object _scaleSpeedTween, object value3, object value4, object linear, object value6)
        {
            return default;
        }

        public MenuTitle TextUnit { get; set; }

        public object _scaleSpeedTween { get; set; }

        public int _width { get; set; }
    }
}
