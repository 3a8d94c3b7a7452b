namespace UserInterface.Menus.Shared.Rooms
{
    partial class PitcherFiltersOption
    {
        public void focus()
        {
        }

        public PitcherFiltersOption.Text_BottomImageData Text_BottomImage { get; set; }

        public class Text_BottomImageData
        {
            public void gotoAndStop(object sHOW)
            {
            }
        }
    }
}
