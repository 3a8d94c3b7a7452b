namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingControllerLayout
    {
        public bool IsVisible { get { return Visible; } set { Visible = value; } }
    }
}
