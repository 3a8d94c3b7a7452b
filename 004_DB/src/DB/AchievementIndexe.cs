/*
 * Holds one achievement row: an ID, two strings and a percentage.
 */
namespace DB;

public class AchievementIndexe
{
    public enum ID { }
    public ID m_id;
    public AchievementID m_iD;
    public string m_iOS;
    public string m_iosIxtarex;
    public float m_deltaPercentage;
}
