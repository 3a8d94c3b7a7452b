namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingThrowLayout
    {
        public bool IsVisible { get { return Visible; } set { Visible = value; } }
    }
}
