namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingThrowControllerLayout
    {
        public bool IsVisible { get { return Visible; } set { Visible = value; } }
    }
}
