namespace Game.Components
{
    using System;
    using System.Collections.Generic;

    using Ixtarex.Engine;
    using Ixtarex.Util;
    using SharedComponents;
    using SharedComponents.Utilities;

    /// <summary>
    /// A custom MaterialType which groups together parameters for use with the TORBELIX_Environment.bdae shader.
    /// </summary>
    public class RefMaterialType_Environment : RefMaterialTypeTORBELIX
    {
        #region Shader interface constants

        private const string effectName = "TORBELIX_Environment";
        private const string effectFileName = "Shaders/TORBELIX_Environment.bdae";

        /// <summary>
        /// Indexed by (int)BlendModeEnum, so entries must stay in the same order as that enum.
        /// </summary>
        private static string[] BlendModeName = { "Blendopaque", "Blendalpha", "Blendadditive" };
        /// <summary>
        /// Indexed by (int)ComboElementEnum; order and count must match that enum, or names, macros
        /// and bits fall out of step.
        /// </summary>
        private static string[] ComboElementName = { "Env", "Spec", "Envspecmask", "Lightmap", "AOmap", "Lit", "Locallights" };
        private static string[] ComboElementMacro = { "USE_ENV_TEXTURE", "USE_SPECULAR_LIGHTING", "USE_ENVSPEC_MASK_TEXTURE", "USE_LM_TEXTURE", "USE_AO_TEXTURE", "USE_LIGHTING", "USE_LOCAL_LIGHTS" };

        /// <summary>
        /// Each value's ordinal is its bit position in a combo mask: EnvMap is bit 0 (1), Lighting
        /// is bit 5 (32), LocalLights is bit 6 (64).
        /// </summary>
        public enum ComboElementEnum { EnvMap, SpecLighting, EnvSpecMask, LightMap, AmbientOcclusionMap, Lighting, LocalLights }

        #endregion

        #region Inspector properties

        public enum BlendModeEnum { Opaque, Alpha, Additive }

        [TextureAttribute]
        public string DiffuseTexture { get; set; } = null;

        [TextureAttribute]
        public string LightMapTexture { get; set; } = null;

        [TextureAttribute]
        public string AmbientOcclusionTexture { get; set; } = null;

        [TextureAttribute]
        public string EnvironmentTexture { get; set; } = null;

        [TextureAttribute]
        public string EnvironmentSpecMaskTexture { get; set; } = null;

        public BlendModeEnum BlendMode { get; set; } = BlendModeEnum.Opaque;

        public bool Lit { get; set; } = true;
        /// <summary>
        /// A field rather than a property, unlike its neighbours, but it feeds the LocalLights bit
        /// the same way.
        /// </summary>
        public bool LocalLights = false;
        public bool SpecularLit { get; set; } = false;

        public bool EnvironmentMapping { get; set; } = false;
        public float EnvironmentOpacity { get; set; } = 0.5f;
        public float SpecularOpacity { get; set; } = 1.0f;
        public float SpecularPower { get; set; } = 16.0f;

        #endregion

        #region Public static functions

        public static EffectData GetEffectData()
        {
            // This creates an EffectData object. This wraps a list of technique definitions, along with modifier definitions.
            // Each TechniqueData declares a up new permutation.
            // TechniqueModifiers declare additional toggleable options for each fully-specialised TechniqueData
            var techniqueList = new List<TechniqueData>();

            // Seven elements give 128 raw masks, but only masks that OptimiseCombo leaves
            // unchanged produce techniques.
            int numComboElements = Enum.GetNames(typeof(ComboElementEnum)).Length;          // number of individual options available
            int numCombos = 1 << numComboElements;                                          // 2^numComboElements possible option combinations

            // Each mask that survives yields one technique per blend mode, so three names per
            // canonical mask.
            for (int comboMask = 0; comboMask < numCombos; ++comboMask)
            {
                // Ignore masks for which OptimiseCombo returns a different combination (this saves generating multiple techniques which are the same)
                if (OptimiseCombo(comboMask) != comboMask) continue;

                foreach (BlendModeEnum blendMode in Enum.GetValues(typeof(BlendModeEnum)))
                {
                    // Get the macros and lines of code which need to be inserted into the shader for this combination
                    GetTechniqueBaseMacrosAndMiscLines(comboMask, blendMode, out var macros, out var miscLines);

                    // Get the optimised name
                    string techniqueName = GetTechniqueName(comboMask, blendMode);

                    var techniqueData = new TechniqueData(techniqueName, macros, miscLines);
                    techniqueList.Add(techniqueData);
                }
            }

            // Create a list of additional optional "modifiers" (extra bits of functionality which be toggled independently of the Techniques)
            var techniqueModifierList = new List<TechniqueModifier>();
            // Skinned is toggled per mesh through technique modifiers rather than doubling the
            // technique list.
            techniqueModifierList.Add(new TechniqueModifier("Skinned", "SKINNED"));

            // EffectData ties everything together
            var effectData = new EffectData(effectName, techniqueList, techniqueModifierList);

            return effectData;
        }

        public override void SetupMaterial(MaterialComponent materialComponent, MaterialDataOverrideComponent dataOverrideComponent)
        {
            // Choose textures, possibly using any available per-object overrides
            string useLightMapTexture = LightMapTexture;
            string useAmbienceOcclusionTexture = AmbientOcclusionTexture;

            // Without an override component, the material's own light map and AO texture names are
            // used unchanged.
            if (dataOverrideComponent != null)
            {
                // An override wins only when it is non-blank; a blank override falls back to the
                // base texture.
                useLightMapTexture = GetUsableTexture(LightMapTexture, dataOverrideComponent.LightMapTexture);
                useAmbienceOcclusionTexture = GetUsableTexture(AmbientOcclusionTexture, dataOverrideComponent.AmbientOcclusionTexture);
            }

            // Binary mask representing the textures/flags which are set on this material (and override, if present)
            int comboMask = GetComboMask(useLightMapTexture, useAmbienceOcclusionTexture);

            materialComponent.FileName = effectFileName;

            // Use the same technique combination that is declared in GetEffectData() above
            materialComponent.Technique = GetTechniqueName(comboMask, BlendMode);

            // The technique combination tells the shader which features (macros) are enabled, but we still need to provide textures/data values
            materialComponent.SetPropertyValue("Diffuse", string.IsNullOrWhiteSpace(DiffuseTexture) ? "Texture2D:#FFFFFFFF" : DiffuseTexture);                                  // default: white
            // The light map defaults to black while AO and masks default to white, so an absent
            // map darkens rather than leaves lighting untouched.
            materialComponent.SetPropertyValue("LightMap", string.IsNullOrWhiteSpace(useLightMapTexture) ? "Texture2D:#FF000000" : useLightMapTexture);                            // default: black
            materialComponent.SetPropertyValue("AmbientOcclusion", string.IsNullOrWhiteSpace(useAmbienceOcclusionTexture) ? "Texture2D:#FFFFFFFF" : useAmbienceOcclusionTexture);   // default: white
            materialComponent.SetPropertyValue("Environment", string.IsNullOrWhiteSpace(EnvironmentTexture) ? defaultEnvironmentCubeMapName : EnvironmentTexture);
            materialComponent.SetPropertyValue("EnvSpecMask", string.IsNullOrWhiteSpace(EnvironmentSpecMaskTexture) ? "Texture2D:#FFFFFFFF" : EnvironmentSpecMaskTexture);      // default: white
            materialComponent.SetPropertyValue("EnvOpacity", EnvironmentOpacity);
            materialComponent.SetPropertyValue("SpecularOpacity", SpecularOpacity);
            materialComponent.SetPropertyValue("SpecularPower", SpecularPower);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// The name lists enabled elements in enum order, then the blend mode, e.g. mask
        /// Spec|Lit|Lightmap|AOmap with Alpha gives "SpecLightmapAOmapLitBlendalpha".
        /// </summary>
        private static string GetTechniqueName(int comboMask, BlendModeEnum blendMode)
        {
            // Get an optimised version of the input combo
            comboMask = OptimiseCombo(comboMask);

            // Build a name from options set in the mask
            string name = string.Empty;
            foreach (ComboElementEnum comboElement in Enum.GetValues(typeof(ComboElementEnum)))
            {
                // Uses the optimised mask, which must match the one used for the macros so the
                // name and the compiled variant agree.
                if ((comboMask & ComboBit(comboElement)) > 0)
                {
                    name += ComboElementName[(int)comboElement];
                }
            }

            // Append blend mode
            name += BlendModeName[(int)blendMode];

            return name;
        }

        private static void GetTechniqueBaseMacrosAndMiscLines(int comboMask, BlendModeEnum blendMode, out List<string> macroList, out List<string> miscLines)
        {
            macroList = new List<string>();
            miscLines = new List<string>();

            // Get an optimised version of the input combo
            comboMask = OptimiseCombo(comboMask);

            // For each enabled bit in the input combo, add the named #define macro
            foreach (ComboElementEnum comboElement in Enum.GetValues(typeof(ComboElementEnum)))
            {
                if ((comboMask & ComboBit(comboElement)) > 0)
                {
                    macroList.Add(ComboElementMacro[(int)comboElement]);
                }
            }

            // add extra matstates/macros
            switch (blendMode)
            {
                case BlendModeEnum.Opaque:
                    break;
                case BlendModeEnum.Alpha:
                    miscLines.Add(MiscLine_BlendAlpha);
                    macroList.Add(Macro_BlendAlpha);
                    break;
                case BlendModeEnum.Additive:
                    miscLines.Add(MiscLine_BlendAdditive);
                    macroList.Add(Macro_BlendAdditive);
                    break;
            }
        }

        /// <summary>
        /// Collapses masks that would compile to the same shader into one canonical mask; both
        /// naming and generation rely on this.
        /// </summary>
        private static int OptimiseCombo(int comboMask)
        {
            // The shader doesn't bother with spec lighting if we don't have diffuse lighting, and can skip a few texture lookups
            if (!IsComboBitOn(comboMask, ComboElementEnum.Lighting))
            {
                UnsetComboBit(ref comboMask, ComboElementEnum.SpecLighting);
                UnsetComboBit(ref comboMask, ComboElementEnum.LocalLights);
                UnsetComboBit(ref comboMask, ComboElementEnum.LightMap);
                UnsetComboBit(ref comboMask, ComboElementEnum.AmbientOcclusionMap);
            }
            else
            {
                // these are mutually exclusive
                if (IsComboBitOn(comboMask, ComboElementEnum.LocalLights))
                {
                    UnsetComboBit(ref comboMask, ComboElementEnum.LightMap);
                }
                else
                {
                    SetComboBit(ref comboMask, ComboElementEnum.LightMap);
                }

                // AO is forced on when lit because an absent AO texture is bound as white, which
                // leaves the result unchanged.
                SetComboBit(ref comboMask, ComboElementEnum.AmbientOcclusionMap);
            }

            // The enviroment map spec mask is ignored if we don't have an environment map
            if (IsComboBitOn(comboMask, ComboElementEnum.EnvSpecMask) && !IsComboBitOn(comboMask, ComboElementEnum.EnvMap) && !IsComboBitOn(comboMask, ComboElementEnum.SpecLighting))
            {
                UnsetComboBit(ref comboMask, ComboElementEnum.EnvSpecMask);
            }
            return comboMask;
        }

        private static int ComboBit(ComboElementEnum comboElement)
        {
            return 1 << (int)comboElement;
        }

        private static bool IsComboBitOn(int comboMask, ComboElementEnum comboElement)
        {
            return (comboMask & ComboBit(comboElement)) != 0;
        }

        private static void SetComboBit(ref int comboMask, ComboElementEnum comboElement)
        {
            comboMask |= ComboBit(comboElement);
        }

        private static void UnsetComboBit(ref int comboMask, ComboElementEnum comboElement)
        {
            comboMask &= ~ComboBit(comboElement);
        }

        private string GetUsableTexture(string baseTextureName, string overrideTextureName)
        {
            if (!string.IsNullOrWhiteSpace(overrideTextureName))
            {
                return overrideTextureName;
            }
            else
            {
                return baseTextureName;
            }
        }

        private int GetComboMask(string useLightMapTexture, string useAmbientOcclusionTexture)
        {
            int comboMask = 0;

            // The environment bit needs both a texture name and the EnvironmentMapping flag; a
            // texture alone does not enable it.
            if (!string.IsNullOrWhiteSpace(EnvironmentTexture) && EnvironmentMapping)      comboMask |= ComboBit(ComboElementEnum.EnvMap);
            if (SpecularLit)                                                    comboMask |= ComboBit(ComboElementEnum.SpecLighting);
            if (!string.IsNullOrWhiteSpace(EnvironmentSpecMaskTexture))                    comboMask |= ComboBit(ComboElementEnum.EnvSpecMask);
            // This bit is overwritten by OptimiseCombo in every case, so a light map name here
            // alone never selects the feature.
            if (!string.IsNullOrWhiteSpace(useLightMapTexture))                            comboMask |= ComboBit(ComboElementEnum.LightMap);
            if (!string.IsNullOrWhiteSpace(useAmbientOcclusionTexture))                    comboMask |= ComboBit(ComboElementEnum.AmbientOcclusionMap);
            if (Lit)                                                            comboMask |= ComboBit(ComboElementEnum.Lighting);
            if (LocalLights)                                                    comboMask |= ComboBit(ComboElementEnum.LocalLights);

            return comboMask;
        }

        #endregion
    }
}
