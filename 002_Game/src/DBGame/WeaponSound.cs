namespace DBGame
{
    /// <summary>A row of the database table m_weaponSounds.</summary>
    public class WeaponSound
    {
        /// <summary>The row's index in m_weaponSounds; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public Item.ID m_name;
        public string m_1PBegin;
        public string m_3PBegin;
        public string m_1PEnd;
        public string m_3PEnd;
        public string m_1PSkill;
        public string m_3PSkill;
    }
}
