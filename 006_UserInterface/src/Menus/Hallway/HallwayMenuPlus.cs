namespace UserInterface.Menus.Hallway
{
    public class HallwayMenuPlus
    {
        public HallwayMenuPlus(object value0)
        {
        }
    }
}
