/*
 * One umpire look: head, shirt, jacket, cap and hair assets, catcher gear, skin type and shadow
 * mesh.
 */
namespace DB
{
	public class UmpiresVisua
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public string m_headMesh;
		public string m_headNormalMap;
		public SkinType.ID m_skin;
		/// <summary>
		/// Shirt, jacket and cap each come as a body or cap mesh with a diffuse map and a normal
		/// map.
		/// </summary>
		public string m_shirtBodyMesh;
		public string m_shirtDiffuseMap;
		public string m_shirtNormalMap;
		public string m_jacketBodyMesh;
		public string m_jacketDiffuseMap;
		public string m_jacketNormalMap;
		public string m_capMesh;
		public string m_capDiffuseMap;
		public string m_capNormalMap;
		public string m_umpireCatcherGearMesh;
		public string m_hairDiffuseMap;
		public string m_hairNormalMap;
		public string m_shadowMesh;
	}
}
