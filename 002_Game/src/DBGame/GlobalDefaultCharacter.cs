namespace DBGame
{
    /// <summary>The single settings row m_globalDefaultCharacter of the database.</summary>
    public class GlobalDefaultCharacter
    {
        public BodyPart.ID m_maleHead;
        public BodyPart.ID m_maleTop;
        public BodyPart.ID m_maleBottom;
        public BodyPart.ID m_femaleHead;
        public BodyPart.ID m_femaleTop;
        public BodyPart.ID m_femaleBottom;
    }
}
