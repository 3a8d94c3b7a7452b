/*
 * Holds one pant row: a name plus four body mesh strings, one per sleeve combination.
 */
namespace DB;

public class PantType
{
    public enum ID { }
    public ID m_id;
    public string m_name;
    public string m_bodyMeshNoSleeves;
    public string m_bodyMeshLeftSleeves;
    public string m_bodyMeshRightSleeves;
    public string m_bodyMeshBothSleeves;
}
