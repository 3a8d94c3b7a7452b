namespace UserInterface.Menus.FTUE
{
    partial class CareerFTUEMenu
    {
        public bool StartListenOnClick { get; set; }
    }
}
