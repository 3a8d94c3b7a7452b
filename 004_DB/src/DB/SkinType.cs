namespace DB;

public class SkinType
{
    public string m_name;
    /// <summary>
    /// Body and head textures are named separately in each skin row.
    /// </summary>
    public string m_bodyBaseTexture;
    public string m_headBaseTexture;
}
