namespace UserInterface.Menus.Hallway
{
    public class HallwayMenuPlus
    {
        /// <summary>The hallway, opened on a club (MainMenu: the selected one).</summary>
        public HallwayMenuPlus(object value0)
        {
        }

        /// <summary>The hallway, opened on no club in particular.</summary>
        public HallwayMenuPlus() : this(null)
        {
        }
    }
}
