namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingDefaultLayout
    {
        public bool IsVisible { get { return Visible; } set { Visible = value; } }
    }
}
