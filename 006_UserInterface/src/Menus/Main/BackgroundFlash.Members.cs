namespace UserInterface.Menus.Main
{
    partial class BackgroundFlash
    {
        public object BLINK_ANIMATION { get; set; }
    }
}
