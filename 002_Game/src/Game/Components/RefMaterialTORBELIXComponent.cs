/*
 * Provides reference-material data for export, choosing between environment and character effect
 * data by the EffectName setting. The component's getter returns the chosen data object, while the
 * export method always lists both effects for one fixed technique file. The character type builds
 * its technique list from two parallel arrays indexed by enum value. It also sets up a material
 * component with fixed default texture values.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.Utilities;
using System.Collections.Generic;
using System.ComponentModel;

namespace Game.Components
{
    /// <summary>
    /// Reference material component for the TORBELIX effects. EffectName chooses which effect data is
    /// shown in the editor and which is returned for export.
    /// </summary>
    [KeepInHeadlessMode(false)]
    [Component("RefMaterialTORBELIX", false)]
    public class RefMaterialTORBELIXComponent : RefMaterialComponent
    {
        /// <summary>
        /// Used both as the switch key in GetMaterialTypeData and to choose which effect-data
        /// property the editor shows.
        /// </summary>
        public enum ArtEffectName
        {
            Environment,
            Character
        }


        /// <summary>
        /// Reference materials that are using this component will be updated at export according to this value
        /// </summary>
        [Category("001.Reference Material")]
        public ArtEffectName EffectName { get; set; } = ArtEffectName.Environment;

        /// <summary>
        /// Effect data for Character types reference materials
        /// </summary>
        [VisibleIf("IsEffectCharacter")]
        public RefMaterialType_Character CharacterEffectData { get; set; } = new RefMaterialType_Character();

        /// <summary>
        /// Effect data for Environment types reference materials
        /// </summary>
        [VisibleIf("IsEffectEnvironment")]
        public RefMaterialType_Environment EnvironmentEffectData { get; set; } = new RefMaterialType_Environment();


        /// <summary>
        /// Used for property visibility on the effect data.
        /// </summary>
        private bool IsEffectCharacter => EffectName == ArtEffectName.Character;

        /// <summary>
        /// Used for property visibility on the effect data.
        /// </summary>
        private bool IsEffectEnvironment => EffectName == ArtEffectName.Environment;


        /// <summary>
        /// Overriden from parent components, this function will have to return the correct effect data
        /// based on the material type selected.
        /// </summary>
        public override RefMaterialType GetMaterialTypeData()
        {
            // Starts as null, so an EffectName outside the two cases below returns null.
            RefMaterialType effectData = null;
            switch (EffectName)
            {
                case ArtEffectName.Environment:
                    effectData = EnvironmentEffectData;
                    break;
                case ArtEffectName.Character:
                    effectData = CharacterEffectData;
                    break;
            }
            return effectData;
        }

        public override void GetEffectDataAndOutputFilename(out List<RefMaterialType.EffectData> effectDataList, out string outputFilename)
        {
            // The output path is fixed, and both effects are always listed in
            // environment-then-character order whatever EffectName is. This lets one technique
            // file serve materials of either type.
            outputFilename = @"Shaders/TORBELIX_auto_techniques.gx";
            effectDataList = new List<RefMaterialType.EffectData>();

            effectDataList.Add(RefMaterialType_Environment.GetEffectData());
            effectDataList.Add(RefMaterialType_Character.GetEffectData());
        }
    }

    /// <summary>
    /// Shared constants for the concrete material types; the cube map path is the default
    /// environment texture that SetupMaterial assigns.
    /// </summary>
    public abstract class RefMaterialTypeTORBELIX : RefMaterialType
    {
        protected const string defaultEnvironmentCubeMapName = @"Assets/textures/Default_EnvironmentCube.dds";
        protected const string MiscLine_BlendAlpha = "\"@base\" : \"$Alpha\",";
        protected const string MiscLine_BlendAdditive = "\"@base\" : \"$Additive\",";
        protected const string Macro_BlendAdditive = "BLEND_ADDITIVE";
        protected const string Macro_BlendAlpha = "BLEND_ALPHA";
        protected const string Macro_BlendPremultiplied = "BLEND_PREMULTIPLIED";
    }

    public class RefMaterialType_Character : RefMaterialTypeTORBELIX
    {
        public enum EffectTechniqueEnum
        {
            None,
            Holographic,
        }

        /// <summary>
        /// Both arrays are indexed by the enum's integer value, so their order must match the enum
        /// declaration. An enum value added without extending both arrays makes GetEffectData throw
        /// an index-out-of-range exception.
        /// </summary>
        private static string[] effectTechniqueSuffix = new string[]{
            string.Empty, // None
            "_FXHolo" // Holographic
        };
        private static string[] effectTechniqueMacro = new string[]{
            string.Empty, // None
            "EFFECT_HOLO" // Holographic
        };

        private const string effectName = "TORBELIX_Character";
        private const string effectFileName = @"Shaders/TORBELIX_Character.bdae";
        private const string defaultTechniqueName = "Unmerged";



        [Texture()]
        public string DiffuseTexture { get; set; } = null;



        /// <summary>
        /// For None this yields "Unmerged" and "Merged" with USE_CHARACTER and USE_LIGHTING. For
        /// Holographic it yields "Unmerged_FXHolo" and "Merged_FXHolo", which also get EFFECT_HOLO.
        /// An "Atlas" technique with only USE_ATLASGEN is added after them, giving five techniques
        /// and one "Skinned" modifier mapped to SKINNED.
        /// </summary>
        public static EffectData GetEffectData()
        {
            List<TechniqueData> techniqueDataList = new List<TechniqueData>();

            foreach (EffectTechniqueEnum effectTech in System.Enum.GetValues(typeof(EffectTechniqueEnum)))
            {
                var techSuffix = effectTechniqueSuffix[(int)effectTech];
                var techMacro = effectTechniqueMacro[(int)effectTech];

                // A new list is made for each enum value, but the Unmerged and Merged techniques
                // of that value share this same list instance.
                var macros = new List<string>();
                macros.Add("USE_CHARACTER");
                macros.Add("USE_LIGHTING");
                // None's empty macro entry is skipped, so it gets only the two base macros.
                if (!string.IsNullOrWhiteSpace(techMacro))
                {
                    macros.Add(techMacro);
                }
                techniqueDataList.Add(new TechniqueData(defaultTechniqueName + techSuffix, macros, null));
                techniqueDataList.Add(new TechniqueData("Merged" + techSuffix, macros, null));
            }

            // Add the Atlasgen technique
            var techMacros = new List<string>();
            techMacros.Add("USE_ATLASGEN");
            techniqueDataList.Add(new TechniqueData("Atlas", techMacros, null));

            var techModifiers = new List<TechniqueModifier>();
            techModifiers.Add(new TechniqueModifier("Skinned", "SKINNED"));

            return new EffectData(effectName, techniqueDataList, techModifiers);
        }
        public override void SetupMaterial(MaterialComponent materialComponent, MaterialDataOverrideComponent dataOverrideComponent)
        {
            materialComponent.FileName = effectFileName;
            // New materials start on the unmerged, no-effect technique whatever the effect
            // technique enum holds.
            materialComponent.Technique = defaultTechniqueName;

            // A blank or whitespace-only DiffuseTexture falls back to an inline Texture2D value.
            // The other four properties are always set to fixed values.
            materialComponent.SetPropertyValue("Diffuse", string.IsNullOrWhiteSpace(DiffuseTexture) ? "Texture2D:#FFFFFFFF" : DiffuseTexture);
            materialComponent.SetPropertyValue("LightMap", "Texture2D:#FF000000");
            materialComponent.SetPropertyValue("AmbientOcclusion", "Texture2D:#FFFFFFFF");
            materialComponent.SetPropertyValue("Environment", defaultEnvironmentCubeMapName);
            materialComponent.SetPropertyValue("EnvSpecMask", "Texture2D:#FF000000");
        }
    }
}
