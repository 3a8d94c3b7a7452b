/*
 * One customization item for an athlete: its type, whether it suits male, female or both, its
 * reward flag, team stage and display order, its image path, and the mesh, maps and colour used to
 * draw it.
 */
namespace DB
{
	public partial class AthleteCustomizationElement
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public string m_maleFemaleBoth;
		public bool m_isReward;
		public int m_teamStage;
		public int m_orderShown;
		public AthleteCustomizationTypes m_customizationType;
		public PathID m_path;
		public string m_fileName;
		public PantType.ID m_pantType;
		public SleeveOptions m_sleeveOption;
		public string m_mesh;
		/// <summary>
		/// A separate mesh for left-handed athletes, next to m_mesh.
		/// </summary>
		public string m_meshLeftHanded;
		public string m_texture;
		public string m_normalMap;
		/// <summary>
		/// Typed link into the Color table's red, green and blue values.
		/// </summary>
		public Color.ID m_color;
		public CustomizationBodyTypes m_customizationBodyType;
		/// <summary>The row of the element's own type (Helmet, Bat, ...) that it is.</summary>
		public Database.ID m_Customization;
	}
}
