namespace UserInterface.Menus.Shared.Rooms
{
    partial class BatterFiltersOption
    {
        public void focus()
        {
        }

        public void focus_BottomImage()
        {
        }

        public bool IsSelected { get; set; }

        public BatterFiltersOption.Text_BottomImageData Text_BottomImage { get; set; }

        public class Text_BottomImageData
        {
            public void gotoAndStop(object sHOW)
            {
            }
        }
    }
}
