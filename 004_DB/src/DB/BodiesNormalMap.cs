namespace DB
{
	/// <summary>
	/// Holds the same pair of data as Bodie: an AthleteBodyType and a path string.
	/// </summary>
	public class BodiesNormalMap
	{
		public AthleteBodyType m_bodyType;
		public string m_path;
	}
}
