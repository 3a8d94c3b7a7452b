namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingControllerLayout
    {
        public bool IsVisible { get; set; }
    }
}
