namespace UserInterface.Menus.Customization
{
    public class ClubEquipment
    {
        public static object UniformType { get; set; }
    }
}
