/*
 * A locked customization item's name, type and image, the image given as a path id plus a file
 * name.
 */
namespace DB
{
	public class AthleteCustomizationLockedElement
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public AthleteCustomizationTypes m_customizationType;
		public PathID m_path;
		public string m_fileName;
	}
}
