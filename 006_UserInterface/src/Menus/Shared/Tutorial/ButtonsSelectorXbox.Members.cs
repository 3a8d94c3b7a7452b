namespace UserInterface.Menus.Shared.Tutorial
{
    partial class ButtonsSelectorXbox
    {
        public object Frame { get; set; }
    }
}
