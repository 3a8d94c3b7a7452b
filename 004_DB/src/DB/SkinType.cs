/*
 * Holds one skin row: a name plus body and head base texture strings.
 */
namespace DB;

public class SkinType
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    public string m_bodyBaseTexture;
    public string m_headBaseTexture;
}
