namespace UserInterface.Menus.Options
{
    partial class StartMenuButton
    {
        public void SetSelected(bool visible, bool value1, bool value2)
        {
        }

        public object Bounds { get; set; }
    }
}
