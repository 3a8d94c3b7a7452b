namespace UserInterface.Menus.Customization
{
    public class ClubEquipment
    {
        /// <summary>The two uniforms of a club.</summary>
        public enum UniformType
        {
            HOME,
            AWAY,
        }
    }
}
