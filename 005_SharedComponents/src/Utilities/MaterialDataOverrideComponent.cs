/*
 * Registers an engine component named MaterialDataOverride that carries two texture file names,
 * one for a light map and one for ambient occlusion, grouped under one editor category. It is
 * marked KeepInHeadlessMode(false) and implements IFastAccess, so values can be set through an
 * integer token and level. RefMaterialComponent.ApplyTheConfiguration and
 * RefMaterialType.SetupMaterial both take this component next to a MaterialComponent.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.Utilities;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;

namespace SharedComponents.Utilities
{
    [Component("MaterialDataOverride", false)]
    [KeepInHeadlessMode(false)]
    public class MaterialDataOverrideComponent : Component, IFastAccess
    {
        /// <summary>
        /// Both texture properties use this category string, and its numeric prefix is part of the
        /// text.
        /// </summary>
        const string categoryName = "001.Material Data Override";
        [Category(categoryName)]
        [FileName("All", "*.tga")]
        public string LightMapTexture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
            }
        }

        [Category(categoryName)]
        [FileName("All", "*.tga")]
        public string AmbientOcclusionTexture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
            }
        }

        string _lightMapTexture;
        string _ambientOcclusionTexture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialDataOverrideComponent()
        {
        }

        #region IFastAccess Members

        /// <summary>
        /// IFastAccess entry point, which receives a token, a level and a boxed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        /// <summary>
        /// Static map from FastTokenKey to int, shared by every instance of this component class.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        #endregion
    }
}
