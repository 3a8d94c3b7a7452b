/*
 * Sets up engine-wide material and rendering state when the component is constructed, preloads a
 * fixed set of character diffuse textures, and supplies the Collada material reader. The
 * constructor installs the static reader hook, enables hardware skinning, fixes the post-process
 * pixel format, and subscribes RefMaterialComponent's handler to World.AnyComponentAdded.
 * OnDestroy removes that subscription again. OnActivate zeroes two global shader parameters each
 * time the component activates. CreateTorbelixMaterial turns a default Collada material into a
 * template object that uses either a vertex-colour technique or a diffuse-texture technique.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Templates;
using SharedComponents.Utilities;

namespace Game
{
	[Component("Util/MaterialCreation")]
	public class MaterialCreationGameComponent: Component
	{
		#region Constructors

		/// <summary>
		/// The constructor changes static, process-wide state. Creating a second instance repeats
		/// each setting and adds the same event handler a second time, because C# events accept
		/// duplicate delegates.
		/// </summary>
		public MaterialCreationGameComponent()
		{
			SetName("MaterialCreation");

			// This is a static hook, so every Collada material read after this point goes through
			// CreateTorbelixMaterial. It replaces any reader that was set before.
			ColladaTemplateReader.ReadMaterial = CreateTorbelixMaterial;

			World.SetZeroOpacityCheckHack(true);
			MeshComponent.EnableHardwareSkinning = true;

			World.AnyComponentAdded += RefMaterialComponent.AnyComponentAdded;
			// Rgba matches the pixel format CharacterAtlas uses for its atlas render target.
			PostProcessManager.RenderTargetPixelFormat = PixelFormat.Rgba;
			// This runs last, after the reader hook and flags are in place, and all textures are
			// loaded synchronously here.
			LoadCharacterTextures();
		}

		private void LoadCharacterTextures()
		{
			// Field initializers run before the constructor body, so the list is empty on the
			// first call and textures load once per instance; a later call on the same instance
			// skips loading.
			if (textureList.Count == 0)
			{
				// Every path starts with ./ and is passed to Texture.FromFile unchanged.
				List<string> pathList = new List<string> ();

				// Assets/textures/Characters/chest_bot
				pathList.Add ("./Assets/textures/Characters/chest_bot/ChestBot_D.tga");
				// Each folder group is added in order, so adding or removing a texture only needs
				// a line in this list.
				pathList.Add ("./Assets/textures/Characters/chest_bot/ChestBot_Face_D.tga");

				// Assets/textures/Characters/money_bot
				pathList.Add ("./Assets/textures/Characters/money_bot/MoneyBot_D.tga");

				// Assets/textures/Characters/female
				pathList.Add ("./Assets/textures/Characters/female/F1_As_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_Bo_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_Bo_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_Bo_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_He_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_To_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_As_To_SC3_D.tga");

				// The variant sets differ between groups: the As group above also lists files
				// without the _01 suffix, Rg below lists only its three _01 files, and Sa has no
				// Bo SC2 or SC3 entry.
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_Bo_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_Bo_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Bb_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_Bo_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_Bo_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Ch_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_Bo_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_Bo_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Oc_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/female/F1_Rg_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rg_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rg_To_01_D.tga");

				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_Bo_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_Bo_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Rh_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/female/F1_Sa_To_SC3_D.tga");


				// Assets/textures/Characters/male
				pathList.Add ("./Assets/textures/Characters/male/M1_As_Bo_01_D.tga");
				// The male groups vary in the same way; Bb, Mk, Rm and Sc list only their _01
				// files.
				pathList.Add ("./Assets/textures/Characters/male/M1_As_Bo_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_Bo_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_As_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Bb_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Bb_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Bb_To_01_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Cc_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mh_To_SC3_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Mk_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mk_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Mk_To_01_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Rm_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Rm_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Rm_To_01_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Sc_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sc_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sc_To_01_D.tga");

				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_Bo_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_He_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_He_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_He_SC3_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_To_01_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_To_SC2_D.tga");
				pathList.Add ("./Assets/textures/Characters/male/M1_Sn_To_SC3_D.tga");

				// Textures are added in path order, so an index into textureList matches the
				// position of its path in pathList.
				foreach (string path in pathList) 
				{									
					textureList.Add( Texture.FromFile(path) );
				}
			}
		}

		/// <summary>
		/// The base activation runs first, and then both global parameters are reset to zero on
		/// every activation, whatever values they held before.
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();

			Material.GetGlobalParameter( "RodPosRadiusSquared").SetValue( new Vector4( 0, 0, 0, 0) );
			Material.GetGlobalParameter ("RodColor").SetValue( new Vector4(0,0,0,0) );
		}

		#endregion

		#region Destructors

		/// <summary>
		/// Removes one matching subscription before the base teardown. The reader hook, skinning
		/// flag and pixel format set in the constructor are not restored.
		/// </summary>
		protected override void OnDestroy()
		{
			World.AnyComponentAdded -= RefMaterialComponent.AnyComponentAdded;
			base.OnDestroy();
		}
		#endregion
		#region Material

		/// <summary>
		/// Only default Collada materials get a generated object; any other material returns null.
		/// The result always points at Shaders/TORBELIX.bdae.
		/// </summary>
		private static TObject CreateTorbelixMaterial (ColladaMaterial material)
		{
			if (!material.IsDefault)
				return null;

			string materialPath = "Shaders/TORBELIX.bdae";
			string baseColor = material.BaseColor;
			bool hasAlpha = material.Alpha;
			// For example, a default material with BaseColor "skin.tga" yields FileName
			// Shaders/TORBELIX.bdae, Technique diffuseTexture and Diffuse skin.tga. A null or
			// empty BaseColor yields Technique vertexColor and no Diffuse entry.
			TObject materialObject = new TObject (new TName ("default", TNameType.Categorical));
			materialObject.Add (new TValue (TName.PropertyName ("FileName"), materialPath));
			if (string.IsNullOrEmpty (baseColor))
			{
				// This is a vertex colored material
				materialObject.Add (new TValue (TName.PropertyName ("Technique"), "vertexColor"));
				return materialObject;
			}
			// This is a textured material
			materialObject.Add (new TValue (TName.PropertyName ("Technique"), "diffuseTexture"));
			materialObject.Add (new TValue (TName.PropertyName ("Diffuse"), baseColor));
			return materialObject;
		}
		#endregion

		/// <summary>
		/// An instance field initialised to an empty list, which LoadCharacterTextures fills.
		/// </summary>
		[Fast]
		private List<Texture> textureList = new List<Texture>();
	}
}
