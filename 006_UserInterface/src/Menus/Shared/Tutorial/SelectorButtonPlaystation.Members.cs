namespace UserInterface.Menus.Shared.Tutorial
{
    partial class SelectorButtonPlaystation
    {
        public object Frame { get; set; }
    }
}
