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

        /// <summary>What the equipment is (the uniform card names it).</summary>
        public string Description { get; set; }
    }
}
