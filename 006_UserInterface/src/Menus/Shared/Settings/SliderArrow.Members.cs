/*
 * Exposes the arrow's displayArea, null until assigned. Its gotoAndStop takes one string and has
 * an empty body.
 */
namespace UserInterface.Menus.Shared.Settings
{
    partial class SliderArrow
    {
        public SliderArrow.DisplayAreaData displayArea { get; set; }

        public class DisplayAreaData
        {
            public void gotoAndStop(string valueValue)
            {
            }
        }
    }
}
