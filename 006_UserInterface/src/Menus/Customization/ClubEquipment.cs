namespace UserInterface.Menus.Customization
{
    public class ClubEquipment
    {
        public static ClubEquipment.UniformTypeType UniformType { get; set; }

        public class UniformTypeType
        {
            public object AWAY { get; set; }

            public object HOME { get; set; }
        }
    }
}
