namespace DB
{
    // The names the customization menus (006 Menus/Customization) read an equipment element under.
    public partial class AthleteCustomizationElement
    {
        public ID Id { get { return m_id; } }

        /// <summary>The element's name (its string id).</summary>
        public string ItemStringID { get { return m_name; } }
    }
}
