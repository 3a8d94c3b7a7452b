/*
 * Mesh component that keeps a list of DropShadow components and builds quad meshes for them, drawn
 * with a configurable texture, material file, technique and texture parameter. Each of those four
 * setters stores its string only when it differs and then sets dirty. Reassigning the same value
 * leaves dirty untouched.
 */
using System.Collections.Generic;
using Game;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public partial class DropShadowRenderer : MeshComponent
	{
		/// <summary>
		/// Each quad is two triangles on four shared vertices, using 2 × 3 = 6 indices. So n quads
		/// need 4n vertices and 6n indices; for example, 3 shadows give 12 vertices and 18 indices.
		/// </summary>
		private const int quadTriangleCount = 2;

		private const int quadVertexCount = 4;

		private const int quadIndexCount = 6;

		private bool dirty;

		private bool valid;

		private string shadowTexture;

		private List<DropShadow> dropShadows;

		private Material material;

		private string materialFilename;

		private string techniqueName;

		private string textureParameter;

		[FileName("Texture", "*.*", MustExist = true)]
		public string ShadowTexture
		{
			set
			{
				if (shadowTexture != value)
				{
					shadowTexture = value;
					dirty = true;
				}
			}
		}

		[FileName("Shader", "*.bdae", MustExist = true)]
		public string MaterialFilename
		{
			set
			{
				if (materialFilename != value)
				{
					materialFilename = value;
					dirty = true;
				}
			}
		}

		public string TechniqueName
		{
			set
			{
				if (techniqueName != value)
				{
					techniqueName = value;
					dirty = true;
				}
			}
		}

		public string TextureParameter
		{
			set
			{
				if (textureParameter != value)
				{
					textureParameter = value;
					dirty = true;
				}
			}
		}

		public override void OnRender(RenderInfo renderInfo)
		{
		}

		public override void OnActivate()
		{
		}

		public override void OnDeactivate()
		{
		}

		private void OnRoundStart(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		private void Update(RenderInfo renderInfo)
		{
		}

		private void CreateMesh(List<Quad> quads)
		{
		}

		private void Validate()
		{
		}

		public DropShadowRenderer()
		{
		}
	}
}
