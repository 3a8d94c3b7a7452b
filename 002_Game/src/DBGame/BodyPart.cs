namespace DBGame
{
    /// <summary>A body part that a character can wear: its slot, gender, skin tone and meshes.</summary>
    public class BodyPart
    {
        /// <summary>The row's index in m_bodyParts; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public BodyPartTypes m_type;
        public BodyPartGenders m_gender;
        public SkinTone m_skinTone;
        public string m_meshName;
        public string m_detailMeshName;
        public string m_iconName;
        public bool m_dayOne;
        public Rarity m_rarity;
        public string m_title;
        public string m_defaultIconName;
    }
}
