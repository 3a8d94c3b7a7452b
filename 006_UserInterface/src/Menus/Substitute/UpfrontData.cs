namespace UserInterface.Menus.Substitute
{
    /// <summary>The screen in front of the 3D scene: where it is and which menu it is.</summary>
    public class UpfrontData
    {
        public UpfrontData(Location location, SubstituteMenu menu)
        {
            Location = location;
            Menu = menu;
        }

        public Location Location { get; }

        public SubstituteMenu Menu { get; }
    }
}
