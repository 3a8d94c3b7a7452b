/*
 * Drives a switchable shader effect, a timed hit flash and an opacity override on the
 * MaterialComponents found by GetComponentsInTree. Activation subscribes to hierarchy change
 * events and calls ApplyEffect, which restores earlier state through ClearEffect, then records
 * each material's technique and blend mode in currentEffectMaterialList before changing them.
 * Hierarchy events only set a dirty flag, and the list is pruned on the next update or before any
 * restore. Each OnUpdate advances the hit flash countdown and, for the holographic effect, the
 * scrolling noise values pushed to the materials. Deactivation restores the recorded originals
 * before unsubscribing.
 */
namespace Game.Components
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Ixtarex.Engine;
    using Ixtarex.Util;
using Component = Ixtarex.Engine.Component;

    [KeepInHeadlessMode(false)]
    [Component("MaterialEffectComponent", false)]
    public class MaterialEffectComponent : Component
    {
        #region Public Enums/Classes

        /// <summary>
        /// Selects which effect-specific setup ApplyEffect runs and which per-frame update OnUpdate
        /// runs; None changes only overlay color and opacity.
        /// </summary>
        public enum Effect
        {
            None,
            Character_Holographic,
        }

        /// <summary>
        /// Per-instance holographic settings. The two offsets accumulate speed times frame time and
        /// are wrapped each frame in UpdateEffect_CharacterHolo.
        /// </summary>
        public class CharacterHoloInfo
        {
            public float smallNoiseOffset = 0.0f;
            public float largeNoiseOffset = 0.0f;

            public float Intensity { get; set; } = 1.0f;
            public float LargeNoiseSpeed = 0.2f;
            public float SmallNoiseSpeed = -0.2f;
        }

        #endregion

        #region Public - Configuration properties

        public MaterialEffectComponent.CharacterHoloInfo CharacterHoloData { get; set; } = new CharacterHoloInfo();

        #endregion

        #region Public functions

        /// <summary>
        /// The setter pushes the value to the recorded materials right away, and ApplyEffect
        /// reapplies it after rebuilding the list.
        /// </summary>
        public float Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                opacity = value;
                SetMaterialOpacity(value);
            }
        }

        /// <summary>
        /// Stores the colour the hit flash decays back to and reapplies the overlay at once, so a
        /// flash in progress keeps its current mix.
        /// </summary>
        public void SetBaseOverlayColorTempForFPP(Ixtarex.Engine.Color color)
        {
            baseOverlayColor = color;
            UpdateMaterialOverlayColor();
        }

        [Category("001.MaterialEffect")]
        public MaterialEffectComponent.Effect EffectType
        {
            get
            {
                return effectType;
            }
            set
            {
                effectType = value;
                // Before creation the value is only stored; OnActivate applies it later.
                if (Created)
                {
                    ApplyEffect();
                }
            }
        }

        [Verb("Test HitFlash")]
        public void HitFlash_DoHit()
        {
            // Restarts the countdown from the full duration even while a flash is already running.
            hitFlashRunning = true;
            hitFlashTimeRemaining = hitFlashDuration;
        }

        #endregion

        #region Overrides

        public override void OnActivate()
        {
            // Monitor changes to the hierarchy tree to deal with dirtying the material list
            GameObject.AnyChildComponentRemoved += OnChildComponentRemoved;
            GameObject.AnyChildComponentAdded += OnChildComponentAdded;
            GameObject.AnyChildGameObjectRemoved += OnChildObjectRemoved;
            GameObject.AnyChildGameObjectAdded += OnChildObjectAdded;

            ApplyEffect();
        }

        public override void OnDeactivate()
        {
            ClearEffect();

            GameObject.AnyChildComponentRemoved -= OnChildComponentRemoved;
            GameObject.AnyChildComponentAdded -= OnChildComponentAdded;
            GameObject.AnyChildGameObjectRemoved -= OnChildObjectRemoved;
            GameObject.AnyChildGameObjectAdded -= OnChildObjectAdded;
        }

        /// <summary>
        /// Prunes the material list first, so the per-frame writes below never touch materials that
        /// have been removed from the tree.
        /// </summary>
        public override void OnUpdate()
        {
            RefreshDirtyMaterialList();

            if (hitFlashRunning)
            {
                // When the remaining time drops to zero or below, the flash stops one frame later.
                // That frame still updates the overlay, which then falls back to the base colour.
                if (hitFlashTimeRemaining > 0.0f)
                {
                    hitFlashTimeRemaining -= World.DeltaTime.Seconds;
                }
                else
                {
                    hitFlashRunning = false;
                }

                UpdateMaterialOverlayColor();
            }

            switch (EffectType)
            {
                case Effect.Character_Holographic:
                    UpdateEffect_CharacterHolo();
                    break;
            }
        }

        #endregion

        #region Private data

        /// <summary>
        /// Names of modifiers enabled through SetTechniqueModifier; ClearEffect disables each one
        /// on every mesh and empties the list.
        /// </summary>
        private List<string> currentEffectTechniqueModifiers = new List<string>();

        /// <summary>
        /// Each entry pairs a material with the technique and blend mode it had before ApplyEffect
        /// changed it, so ClearEffect can restore them.
        /// </summary>
        private List<MaterialInfo> currentEffectMaterialList = new List<MaterialInfo>();
        private bool currentEffectMaterialListDirty = false;

        /// <summary>
        /// Overlay colour at the start of a flash; the base overlay has zero alpha.
        /// </summary>
        private Ixtarex.Engine.Color hitFlashStartColor = new Ixtarex.Engine.Color(1, 1, 1, 1);
        private Ixtarex.Engine.Color baseOverlayColor = new Ixtarex.Engine.Color(1, 1, 1, 0);

        private float opacity = 1.0f;
        private Effect effectType = Effect.None;

        #endregion

        #region Types

        private struct MaterialInfo
        {
            public MaterialComponent material;
            public BlendMode originalBlendMode;
            public string originalTechniqueName;
        }

        #endregion

        #region Constants

        private const float hitFlashDuration = 0.75f;

        private const string effectFileNameCharacter = "Shaders/TORBELIX_Character.bdae";
        private const string effectFileNameEnvironment = "Shaders/TORBELIX_Environment.bdae";
        private const string categoryName = "001.MaterialEffect";

        #endregion

        #region Temporary data

        private float hitFlashTimeRemaining = 0.0f;
        private bool hitFlashRunning = false;

        #endregion

        #region Material related functions

        /// <summary>
        /// ApplyEffect already clears and rebuilds the list, so this also picks up materials added
        /// since the last apply.
        /// </summary>
        public void RefreshMaterialListAndApplyEffect()
        {
            // just clear and recreate
            ApplyEffect();
        }

        private void UpdateMaterialOverlayColor()
        {
            Ixtarex.Engine.Color overlayColor;
            if (hitFlashTimeRemaining > 0.0f)
            {
                // The factor runs from 1 at the start of the flash to 0 at its end. With 0.375 s
                // remaining of 0.75 s, the two colours are mixed at 0.5.
                float hitFlashFactor = hitFlashTimeRemaining / hitFlashDuration;
                overlayColor = Ixtarex.Engine.Color.Mix(baseOverlayColor, hitFlashStartColor, hitFlashFactor);
            }
            else
            {
                overlayColor = baseOverlayColor;
            }
            SetMaterialOverlayColor(overlayColor);
        }

        private void SetMaterialOpacity(float opacity)
        {
            foreach (var materialInfo in currentEffectMaterialList)
            {
                // Only materials whose original blend mode was disabled get a blend change.
                // Materials that already blended keep whatever Blend they currently have.
                materialInfo.material.SetPropertyValue("OutputOpacity", opacity);

                // This works okay for MaterialComponents that were authored as "Opaque" (so have no
                // explicit Blend component), but it will force *all* materials to blend, which is
                // wrong in some edge cases.
                var mc_blend = materialInfo.originalBlendMode;
                if (!mc_blend.Enabled)
                {
                    var blend = materialInfo.originalBlendMode;
                    // Below 0.999 standard alpha blending is enabled. Otherwise the original
                    // disabled blend mode is assigned back, so returning to 1.0 makes the material
                    // opaque again.
                    if (opacity < 0.999)
                    {
                        blend.Enabled = true;
                        blend.SourceBlend = Blend.SrcAlpha;
                        blend.DestBlend = Blend.InvSrcAlpha;
                        blend.Function = BlendFunction.Add;
                    }
                    materialInfo.material.Blend = blend;
                }
            }
        }

        private void SetMaterialOverlayColor(Ixtarex.Engine.Color color)
        {
            SetMaterialProperty("OverlayColor", color);
        }

        private void OnChildComponentRemoved(object sender, ComponentListItemArgs e)
        {
            if (e.Component is MaterialComponent)
                currentEffectMaterialListDirty = true;
        }
        private void OnChildComponentAdded(object sender, ComponentListItemArgs e)
        {
            if (e.Component is MaterialComponent)
                currentEffectMaterialListDirty = true;
        }
        /// <summary>
        /// Handlers only raise the flag; the list is pruned during the next OnUpdate or ClearEffect
        /// call.
        /// </summary>
        private void OnChildObjectRemoved(object sender, GameObjectListItemArgs e)
        {
            // don't know whether there's a material component in this sub-tree, so just don't worry about checking; mark dirty regardless
            currentEffectMaterialListDirty = true;
        }
        private void OnChildObjectAdded(object sender, GameObjectListItemArgs e)
        {
            // as above
            currentEffectMaterialListDirty = true;
        }

        /// <summary>
        /// Keeps, in tree order, only recorded entries whose material is still found in the tree.
        /// Materials new to the tree are not added here; they are recorded only when ApplyEffect
        /// rebuilds the list.
        /// </summary>
        private void RefreshDirtyMaterialList()
        {
            if (!currentEffectMaterialListDirty)
                return;

            // Go through the new material list, and check to see if we can pull previous stored data for the current material (including original techniques and blend modes)
            var newMaterialList = new List<MaterialInfo>();
            foreach (var newMc in GetComponentsInTree<MaterialComponent>())
            {
                foreach (var oldMaterialInfo in currentEffectMaterialList)
                {
                    if (oldMaterialInfo.material == newMc)
                    {
                        newMaterialList.Add(oldMaterialInfo);
                        break;
                    }
                }
            }

            currentEffectMaterialList = newMaterialList;
            currentEffectMaterialListDirty = false;
        }

        #endregion

        #region Effects

        private void ApplyEffect()
        {
            // Restoring first means originals are captured from untouched materials rather than
            // from a previous effect's technique and blend.
            ClearEffect();

            if (currentEffectMaterialList.Count > 0)
            {
                // already applied, nothing to do
                return;
            }

            // Build material info structure with original data
            foreach (var material in GetComponentsInTree<MaterialComponent>())
            {
                // Original values are recorded before the effect-specific code below changes
                // Technique or Blend.
                var materialInfo = new MaterialInfo();
                materialInfo.material = material;
                materialInfo.originalTechniqueName = material.Technique;
                materialInfo.originalBlendMode = material.Blend;
                currentEffectMaterialList.Add(materialInfo);
            }

            switch (EffectType)
            {
                case Effect.Character_Holographic:
                    ApplyEffect_CharacterHolo();
                    break;
            }

            // Overlay and opacity are reapplied because ClearEffect reset them on the old list.
            UpdateMaterialOverlayColor();
            SetMaterialOpacity(Opacity);
        }

        private void ClearEffect()
        {
            // we can't just blindly use currentEffectMaterialList to restore the state because it might contain "null" references,
            // if anything in the world has been destroyed, so refresh first.
            RefreshDirtyMaterialList();

            // Some things default back to initial values
            SetMaterialOverlayColor(new Ixtarex.Engine.Color(0, 0, 0, 0));
            // The overlay and opacity resets must run before the list is cleared at the end,
            // because both helpers only walk currentEffectMaterialList.
            SetMaterialOpacity(1.0f);

            // While we have any active TechniqueModifiers, disable and remove the first one
            while (currentEffectTechniqueModifiers.Count > 0)
            {
                // disable technique modifier for everything
                foreach (var mesh in GetComponentsInTree<MeshComponent>())
                {
                    // Always takes the first name and then removes index 0, so the loop ends once
                    // every tracked modifier has been disabled on every mesh.
                    mesh.SetTechniqueModifierEnable(currentEffectTechniqueModifiers.First(), false);
                }

                currentEffectTechniqueModifiers.RemoveAt(0);
            }

            // Restore original technique to all recorded MaterialComponents, as well as restoring Blend mode settings
            foreach (var materialInfo in currentEffectMaterialList)
            {
                // Technique is restored before the list is emptied. Materials dropped from the
                // tree during the refresh above are not restored.
                materialInfo.material.Technique = materialInfo.originalTechniqueName;
                materialInfo.material.Blend = materialInfo.originalBlendMode;
            }

            currentEffectMaterialList.Clear();
        }

        /// <summary>
        /// Applies the modifier to every mesh in the tree and tracks enabled names without
        /// duplicates, so ClearEffect can turn them off later.
        /// </summary>
        private void SetTechniqueModifier(string modifierName, bool state)
        {
            foreach (var mesh in GetComponentsInTree<MeshComponent>())
            {
                mesh.SetTechniqueModifierEnable(modifierName, state);
            }

            if (state)
            {
                if (!currentEffectTechniqueModifiers.Contains(modifierName))
                {
                    currentEffectTechniqueModifiers.Add(modifierName);
                }
            }
            else
            {
                currentEffectTechniqueModifiers.Remove(modifierName);
            }
        }

        private void SetMaterialProperty(string propertyName, object value)
        {
            foreach (var materialInfo in currentEffectMaterialList)
            {
                materialInfo.material.SetPropertyValue(propertyName, value);
            }
        }

        /// <summary>
        /// Lazy enumeration: each call walks GetAllChildren(false) again, so results reflect the
        /// hierarchy at the moment of iteration.
        /// </summary>
        private IEnumerable<T> GetComponentsInTree<T>() where T: Component
        {
            foreach (GameObject go in GameObject.GetAllChildren(false))
            {
                foreach (T comp in go.GetComponents<T>())
                {
                    yield return comp;
                }
            }
        }

        private void ApplyEffect_CharacterHolo()
        {

            foreach (var materialInfo in currentEffectMaterialList)
            {
                // Only materials using the character shader file are switched. Their technique
                // keeps its Unmerged or Merged prefix, and techniques with neither prefix are left
                // unchanged.
                if (materialInfo.material.FileName.Equals(effectFileNameCharacter))
                {
                    // set the appropriate version of the technique for this material, and set up associated properties
                    if (materialInfo.material.Technique.StartsWith("Unmerged"))
                    {
                        materialInfo.material.Technique = "Unmerged_FXHolo";
                    }
                    else if (materialInfo.material.Technique.StartsWith("Merged"))
                    {
                        materialInfo.material.Technique = "Merged_FXHolo";
                    }

                    // Set textures
                    materialInfo.material.SetPropertyValue("EffectHolo_ScrollingTexture", "./Assets/textures/MeshEffects/CharacterHolo.tga");
                }
            }

            // Pushes initial noise and intensity values straight away instead of waiting for the
            // first OnUpdate.
            UpdateEffect_CharacterHolo();
        }

        private void UpdateEffect_CharacterHolo()
        {
            // update noises
            CharacterHoloData.smallNoiseOffset += World.DeltaTime.Seconds * CharacterHoloData.SmallNoiseSpeed;
            // Subtracting the truncated integer part wraps the offset into (-1, 1), keeping its
            // sign. For example, 0.95 + 0.1 = 1.05 becomes 0.05, and with a speed of -0.2 a value
            // of -1.02 becomes -0.02.
            CharacterHoloData.smallNoiseOffset -= (int)CharacterHoloData.smallNoiseOffset;
            CharacterHoloData.largeNoiseOffset += World.DeltaTime.Seconds * CharacterHoloData.LargeNoiseSpeed;
            CharacterHoloData.largeNoiseOffset -= (int)CharacterHoloData.largeNoiseOffset;

            // passed into shader so that object-space noise coordinates can be calculated consistently; currently equivalent to inverting just the translation
            Ixtarex.Engine.Matrix4 invWorldMatrix = Ixtarex.Engine.Matrix4.Identity;
            // Only the translation is inverted; rotation and scale stay identity.
            invWorldMatrix.Translation = -GameObject.WorldPosition;

            // These three properties are written to every recorded material, not just those
            // switched to the holographic technique.
            foreach (var materialInfo in currentEffectMaterialList)
            {
                materialInfo.material.SetPropertyValue("EffectHolo_UserVec", new Ixtarex.Engine.Vector4(CharacterHoloData.largeNoiseOffset, CharacterHoloData.smallNoiseOffset, 0.0f, 0.0f));
                materialInfo.material.SetPropertyValue("EffectHolo_Intensity", CharacterHoloData.Intensity);
                materialInfo.material.SetPropertyValue("EffectHolo_InvWorldMatrix", invWorldMatrix);
            }
        }

        #endregion
    }
}
