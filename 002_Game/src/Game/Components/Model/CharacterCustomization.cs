/*
 * Builds an athlete's look from the database. The public SetFromDatabase maps the athlete's body
 * type to the closest supported generic one, attaches the matching template component, may apply
 * mesh data and override animations, and works out whether gloves are worn. It then hands off to
 * the private overload, which SetUserCustomization also uses to supply sleeve options. That
 * overload fetches appearance, clothing, tattoo, head and hair rows, sets the atlas texture, runs
 * the body passes in BodyPass order and the head passes on the head child's customizer, then
 * builds hair and updates the cap and catcher flags.
 */
using DB;
using Game.Components;
using Game.Components.Utils.AnimationDebug;
using Ixtarex.Templates;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Util;
using DB.Club;
using UserInterface;

namespace Game.Components.Model
{
	public partial class CharacterCustomization : ModelCustomizerBase
	{
		/// <summary>
		/// Per-pass inputs. From the caller's instance the build reads only m_sleeves, which it
		/// copies into the base uniform pass.
		/// </summary>
		private class CustomizationData
		{
			public SleeveOptions m_sleeves;
			public string m_shoeTexture;

			// mesh for the mitt
			public string m_mittMesh;
			public string m_mittTexture;
			public string m_mittNormalMap;

			public string m_eyeBlack;

			// mesh for the helmet
			public string m_helmetMesh;
			public string m_helmetTexture;
			public string m_helmetNormapMap;

			public string m_gloveTexture;
			public string m_uniformTexture;
		}

		// passes on the body components
		// each pass corresponds to one call to BuildModel
		// the textures contained in the CustomizationData are
		// placed in their corresponding index of the pass
		enum BodyPass
		{
			BaseSkin,		// placed onto e_bodyTexturesSkin (Athlete.base_sheet.af + tattooID)
			Tattoo,			// placed onto e_bodyTexturesSkin

			BaseUniform,	// placed onto e_bodyTexturesUni (Athlete.base_sheet.af + tattooID +shirtNo+maskID)
			Dirt,			// placed onto e_bodyTexturesUni
			Cleat,			// placed onto e_bodyTexturesUni

			Count
		}

		// same for the head
		enum HeadPass
		{
			Base,
			Eye,
			EyeBrow,
			EyeBlack,
			FiveOClock,
			Mole,

			Count
		}

		/// <summary>
		/// Order of mesh slots; Count gives the number of slots.
		/// </summary>
		enum MeshPass
		{
			Head,
			Body,
			Gloves,
			BattersHelmet,
			Cap,
			Beard,
			Hair,
			HeadHair,
			Sunglasses,

			Mitt,
			CatcherGear,

			ShadowMesh, 

			Count
		}


		/// <summary>
		/// Public static, so these values are shared by every customizer instance.
		/// </summary>
		public static int atlasDimensionsBody;
		public static int atlasDimensionsHead;
		public static int atlasDimensionsHair;

		// those should be the source sizes for all textures
		private const int sourceDimensionsBody = 1024;
		private const int sourceDimensionsHead = 512;
		private const int sourceDimensionsHair = 16;

		/// <summary>
		/// Source size per slot: body, head, seven hair slots, body again, and hair, giving 11
		/// entries. The array is static, so every instance shares it.
		/// </summary>
		static int[] m_characterAtlasSize = {
			sourceDimensionsBody, sourceDimensionsHead,
			sourceDimensionsHair, sourceDimensionsHair,
			sourceDimensionsHair, sourceDimensionsHair,
			sourceDimensionsHair, sourceDimensionsHair, sourceDimensionsHair,
			sourceDimensionsBody,
			sourceDimensionsHair
		};

		/// <summary>
		/// Set through SetGloves, by the public SetFromDatabase from wrist wear, and forced true
		/// when a batter's helmet is worn.
		/// </summary>
		private bool m_gloves = false;
		private bool m_battersHelmet = false;
		private bool m_mitt = false;
		private bool m_catcher = false;
		private bool m_canBeCatcher = false;
		private bool m_cap = false;
		private bool m_retainOriginalAtlasSize = false;
		/// <summary>
		/// Passed on to the hair customizer during the build.
		/// </summary>
		private int m_playerNumber;
		/// <summary>
		/// Remembered so the private build reuses the template component instead of adding a second
		/// one.
		/// </summary>
		private IAthleteTemplateComponent m_meshTypeComponent;

		private bool buildDiffuseTextureFromDatabase;
		[FastToken]
		public bool BuildDiffuseTextureFromDatabase { set { buildDiffuseTextureFromDatabase = value; } }

		private bool useMeshSuppliedNormalmapForBody;
		[FastToken]
		public bool UseMeshSuppliedNormalmapForBody { set { useMeshSuppliedNormalmapForBody = value; } }

		public void SetMitt(bool enabled)
		{
			m_mitt = enabled;
		}

		public void SetGloves(bool enabled)
		{
			m_gloves = enabled;
		}

		public void SetBattersHelmet(bool enabled)
		{
			m_battersHelmet = enabled;
		}

		public void SetCap(bool enabled)
		{
			m_cap = enabled;
		}

		public void SetCatcher(bool enabled)
		{
			m_catcher = enabled;
		}

		public void SetRetainOriginalAtlasSize(bool retain)
		{
			m_retainOriginalAtlasSize = retain;
		}



		/// <summary>
		/// User-edited path: only sleeve options come from the clothing layer, and club and athlete
		/// come from the model data. Catcher eligibility is left as it already stands.
		/// </summary>
		public void SetUserCustomization(Athlete3DModelData data, string atlasTexture, int playerNumber)
		{
			var sleeves = Database.Instance.GetSleeveOptions(data.m_nClothingLayerID);

			m_playerNumber = playerNumber;

			var customizationData = new CustomizationData();

			customizationData.m_sleeves = sleeves;

			SetFromDatabase(customizationData, data.m_nClub, data.m_nID, atlasTexture);
		}

		public void SetFromDatabase(DB.Club.ID clubID, HomeOrAway homeOrAway, DB.Athlete.ID athleteID, int playerNumber, bool canBeCatcher, string atlasTexture)
		{
			m_playerNumber = playerNumber;
			m_canBeCatcher = canBeCatcher;

			CustomizationData customizationData;
			GlobalClubData clubData = DB.DB.Instance.GetById(clubID);

			// Get the override animations matching the athlete's model.
			Athlete.Info athleteClub = new Athlete.Info(clubID, DB.DB.Instance.GetById(athleteID));
			string overrideAnimationPath = null;
			// When the athlete's body type has override animations, an AnimationController is
			// added to the global object named Model and the path gets a "Data/" prefix.
			overrideAnimationPath = Athlete3DModel.GetOverrideAnimationsClipboard(athleteID, (Game.Bodytype)athleteClub.m_bodytype);
			if(overrideAnimationPath != null)
			{
				var obj = GameObject.Find("Model"); //the Model is the parent object with all structure animation(hard rule)
				AnimationController ac = obj.AddComponent<AnimationController>();
				ac.SetOverrideAnimations("Data/"+overrideAnimationPath);
			}

			// correct the body type, as we're not supporting chubby
			Athlete.Info athleteInfo = new Athlete.Info(clubID, DB.DB.Instance.GetById(athleteID));
			// Maps body types without their own mesh to the nearest one that has one; the result
			// picks the template component name.
			Game.Bodytype effectiveBodytype = Athlete3DModel.GetClosestSupportedGenericBodytype((Game.Bodytype)athleteInfo.m_bodytype);

			var meshTypeComponentName = Athlete3DModel.ATHLETE_TEMPLATE_COMPONENT_MAP[(Game.Bodytype)effectiveBodytype];

			var meshTypeComponent = (IAthleteTemplateComponent) GetOwner().AddComponent(meshTypeComponentName);

			customizationData = new CustomizationData();

			meshTypeComponent.SetBodyType(effectiveBodytype);
			m_meshTypeComponent = meshTypeComponent;

			DebugLogger.LogWithSubject("Athlete3DModel", string.Format("Setting body type '{0}' for athlete {1}",
				Database.Instance.GetById(athleteInfo.m_bodytype).m_Name.GetLocalisedString(),
				DatabaseHandler.ResolvePlayerId(athleteID)
				));

			// Mesh data is applied only to athletes below Veteran level or with the Special body
			// type.
			if(athleteInfo.m_eLevel < DB.Athlete.Level.Veteran || (athleteInfo.m_bodytype == (int)Game.Bodytype.Special))
			{
				Athlete3DModel.SetMeshData(GetOwner().GetGameObjectsByName("Model"), clubData, athleteInfo.m_bodytype, true, GetOwner().GetComponent<AnimationController>());
			}

			var appearanceEntry = DB.Athlete.GetAthleteClubAppearanceEntry(athleteID, clubID, effectiveBodytype);
			var clothingEntry = DB.DB.Instance.GetById(appearanceEntry.m_nClothing);

			// Gloves are on unless the clothing's wrist wear counts as gloveless.
			m_gloves = Athlete3DModel.IsGloveless(clothingEntry.m_WristWear) == false;

			SetFromDatabase(customizationData, clubID, athleteID, atlasTexture);
		}

		// Determines which mesh or texture to apply to each pass, depending on the customization data
		// and the current state of this customizer.
		private void SetFromDatabase(CustomizationData customizationData, DB.Club.ID clubID, DB.Athlete.ID athleteID, string atlasTextureName)
		{
			var instanceId = GetOwner().GetInstanceNumber();
			var databaseAthleteId = DatabaseHandler.ResolvePlayerId(athleteID);

			Athlete.Info athleteInfo = new Athlete.Info(clubID, DB.DB.Instance.GetById(athleteID));
			Game.Bodytype effectiveBodytype = Athlete3DModel.GetClosestSupportedGenericBodytype((Game.Bodytype)athleteInfo.m_bodytype);
			var appearanceEntry = DB.Athlete.GetAthleteClubAppearanceEntry(athleteID, clubID, effectiveBodytype);

			var bodyWear = DB.DB.Instance.GetById(appearanceEntry.m_nClothing);
			var facialDetails = DB.DB.Instance.GetById(appearanceEntry.m_nFacialDetail);
			var tattooEntry = DB.DB.Instance.GetById(appearanceEntry.m_nTattoo);

			var headData = DB.DB.Instance.GetById(appearanceEntry.m_nHead);
			var hairstyle = Database.Instance.GetHairstyle(Position.But_Infielder, appearanceEntry.m_nHairstyle);
			// Goalie jerseys take the pitcher secondary uniform row and all others take the normal
			// one; it later supplies the cleat and wrist-wear textures.
			var secondaryUniformEnityEntry = UniformCustomization.IsGoalieJersey(bodyWear) ? DB.DB.Instance.GetById(UniformCustomization.PITCHER_SECONDARY_UNIFORM) : DB.DB.Instance.GetById(UniformCustomization.NORMAL_SECONDARY_UNIFORM);
			var skinColour = DB.DB.Instance.GetById(appearanceEntry.m_nSkin);
			var headCrease = DB.DB.Instance.GetById(facialDetails.m_FacialCreases);

			SetAtlasTexture(instanceId, atlasTextureName, (DB.Athlete.Level) athleteInfo.m_eLevel, athleteInfo, databaseAthleteId);

			var meshTypeComponentName = Athlete3DModel.ATHLETE_TEMPLATE_COMPONENT_MAP[effectiveBodytype]; 
			// Reuses the component added by the public overload; only the user-customization path
			// adds a new one here.
			var meshTypeComponent = m_meshTypeComponent ?? (IAthleteTemplateComponent) GetOwner().AddComponent(meshTypeComponentName);
			meshTypeComponent.SetBodyType(effectiveBodytype);
			m_meshTypeComponent = meshTypeComponent;

			// May be null when the head child has no customizer; the head passes receive it as is,
			// and GenerateDefaultCharacter is only called when it exists.
			var headCustomizer = GetOwner().FindChild(Athlete3DModel.HEAD).GetComponent<ModelCustomizerBase>();

			// Handles the pitcher body differences
			Sprite uniformAtlas = new Sprite("Data/" + headData.m_sheet);
			// Scales the sheet's UV bounds to pixels on the 1024 source, so a MinU of 0.25 gives
			// 256.
			rectSrc.Set(
				sourceDimensionsBody * uniformAtlas.MinU,
				sourceDimensionsBody * uniformAtlas.MinV,
				sourceDimensionsBody * uniformAtlas.MaxU,
				sourceDimensionsBody * uniformAtlas.MaxV);
			Rect spriteSrc;
			string uniformFile = string.Empty;

			// Goalie jerseys use a 128-wide source starting at x 1; all others get rookie-pitcher
			// handling and a 191-wide source.
			if(UniformCustomization.IsGoalieJersey(bodyWear))
			{
				spriteSrc = new Rect(1,0,128,0);
			}
			else
			{
				UniformCustomization.HandleRookiePitcher(GetOwner(), athleteInfo);
				
				spriteSrc = new Rect(0,0,191,0);
			}

			// Set base skin
			SetupPass(
			 	BodyPass.BaseSkin,
			 	instanceId,
			 	InitCustomData(
			 		diffuseColor: appearanceEntry.m_nSkin,
			 		normalMapFile: Athlete3DModel.NORMAL_MAP_BASE_SKIN
			 		),
			 	spriteSrc, 
				uniformAtlas,
				true);

			// tattoo
			if (tattooEntry.m_Slot == DB.TattooSlot.Default)
			{
				SetupPass(
					BodyPass.Tattoo,
					instanceId,
					new CustomizationData(),
					spriteSrc,
					uniformAtlas,
					true);
			}
			else
			{
				// Otherwise the tattoo atlas name comes from the StringAttribute on the object for
				// that slot.
				GameObject tattoo = GetOwner().FindChild(DB.Athlete.GetTattooObjectName(tattooEntry.m_Slot));
				SetupPass(
					BodyPass.Tattoo,
					instanceId,
					InitCustomData(
						atlas: tattoo.GetComponent<StringAttribute>().GetValue(),
						diffuseColor: new ColorRGBA(1,1,1,1), // tattoos are always white.
						normalMapFile: null
						),
					spriteSrc, 
					uniformAtlas, 
					true);
			}

			// base uniform
			var baseUniformData = InitCustomData(
				bodywear: bodyWear 
				);
			// Only the sleeve choice is carried over from the caller's data.
			baseUniformData.m_sleeves = customizationData.m_sleeves;
			SetupPass(
				BodyPass.BaseUniform,
				instanceId,
				baseUniformData,
				spriteSrc, 
				uniformAtlas,
				false);

			// detail uniform
			if (bodyWear.m_WristWear == 0)
			{
				SetupPass(BodyPass.Dirt, instanceId, new CustomizationData(), spriteSrc, uniformAtlas, false);
			}
			else
			{
				SetupPass(
					BodyPass.Dirt,
					instanceId,
					InitCustomData(
						atlas: bodyWear.m_WristWear == 1 ? "Gear/kit" : secondaryUniformEnityEntry.m_WristWearTexture,
						diffuseColor: DB.Util.ColorSwapList.GetColor("TattooColor0", GameDefines.Instance, appearanceEntry.m_nPrimaryHairColour),
						normalMapFile: Athlete3DModel.NORMAL_MAP_UNIFORMS
						),
					spriteSrc,
					uniformAtlas,
					false);
			}
			
			// cleats
			SetupPass(
				BodyPass.Cleat,
				instanceId,
				InitCustomData(
					atlas: secondaryUniformEnityEntry.m_ShoeTexture 
					),
				spriteSrc,
				uniformAtlas,
				false);

			// All head passes share this 256-wide source rectangle.
			spriteSrc = new Rect(0,0,256,0);

			SetupPass(
				HeadPass.Base,
				instanceId,
				InitCustomData(
					diffuseColor: appearanceEntry.m_nSkin,
					normalMapFile: headData.m_mapTexture
					),
				spriteSrc, 
				uniformAtlas, 
				true,
				headCustomizer);
			
			SetupPass(
				HeadPass.Eye,
				instanceId,
				InitCustomData(
					atlas: headData.m_eyeTexture,
					diffuseColor: appearanceEntry.m_nEyeColour
					),
			 	spriteSrc, 
			 	uniformAtlas, 
				true,
				headCustomizer);

			SetupPass(
				HeadPass.EyeBrow,
				instanceId,
				InitCustomData(
					atlas: headData.m_eyebrowTexture,
					diffuseColor: appearanceEntry.m_nPrimaryHairColour
					),
				spriteSrc, 
				uniformAtlas, 
				false,
				headCustomizer);
			
			SetupPass(
				HeadPass.EyeBlack,
				instanceId,
				InitCustomData(
					atlas: Database.Instance.GetEyeBlackSheet() + "/" + facialDetails.m_EyeBlackTexture
					),
				spriteSrc, 
				uniformAtlas, 
				false,
				headCustomizer);

			// Crease colour channels are stored as 0 to 255 and scaled to 0 to 1, so 128 becomes
			// about 0.502.
			SetupPass(
				HeadPass.FiveOClock,
				instanceId,
				InitCustomData(
					creaseFile: headCrease.m_Texture, 
					diffuseColor: new ColorRGBA(headCrease.m_red / 255.0f, headCrease.m_green / 255.0f, headCrease.m_blue / 255.0f)
					),
				spriteSrc, 
				uniformAtlas, 
				false,
				headCustomizer);

			SetupPass(
				HeadPass.Mole,
				instanceId,
				InitCustomData(
					atlas: Database.Instance.GetMoleSheet() + facialDetails.m_Mole.m_Texture
					),
				spriteSrc, 
				uniformAtlas, 
				false,
				headCustomizer);

			if (headCustomizer != null)
				headCustomizer.GenerateDefaultCharacter();

			// Hair
			var hairMesh = GetOwner().FindChild(Athlete3DModel.HAIR);
			// A new hair customizer and outline are added to the hair child on every build.
			var hairCustomizer = hairMesh.AddComponent<HairCustomization>();
			hairCustomizer.SetPlayerNumber(m_playerNumber);
			hairMesh.AddComponent<AthleteOutlineComponent>();

			// With a batter's helmet, gloves are forced on and only the hair mesh is built, from
			// the base hair sheet without hair colours. Otherwise both beard and hair are built
			// with primary and secondary colours.
			if(m_battersHelmet)
			{
				m_gloves = true;
				hairCustomizer.BuildModel(hairstyle.m_hairMesh, "Data/" + Database.Instance.GetBaseHairSheet() + hairstyle.m_hairTexture);
			}
			else
			{
				hairCustomizer.BuildModel(hairstyle.m_beardMesh, hairstyle.m_hairMesh, hairstyle.m_hairTexture, hairstyle.m_beardTexture, appearanceEntry.m_nPrimaryHairColour, appearanceEntry.m_nSecondaryHairColour);
			}

			// Every build resets the cap flag, whatever SetCap set before.
			m_cap = false;

			// Catcher gear needs non-zero wrist wear and eligibility, which only the public
			// SetFromDatabase sets.
			if(bodyWear.m_WristWear != 0 && this.m_canBeCatcher)
			{
				SetCatcher(true);
			}
		}

		public override void GenerateDefaultCharacter()
		{
		}
		
		public CharacterCustomization() 
		{
			// Overwrites entry 1 of the shared static array with 64 each time an instance is
			// constructed.
			m_characterAtlasSize[(int)HeadPass.Eye] = 64;
		}

		static CharacterCustomization()
		{
		}
	}
}
