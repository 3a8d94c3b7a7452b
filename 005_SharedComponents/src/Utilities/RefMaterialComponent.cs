/*
 * Registers an engine component named RefMaterial that describes a reference material. It holds
 * common render state (depth test, depth write and cull mode) and offers two editor verbs, Refresh
 * and Refresh ALL. Static members take ComponentListItemArgs, take a World whose materials are
 * refreshed, and configure a MaterialComponent against a given RefMaterialComponent.
 * ApplyTheConfiguration takes the same MaterialComponent and MaterialDataOverrideComponent pair
 * that RefMaterialType.SetupMaterial accepts. Subclasses can override
 * GetEffectDataAndOutputFilename to supply EffectData lists and an output file name.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;

namespace SharedComponents.Utilities
{
    /// <summary>
    /// Unlike the MaterialDataOverride and MaterialRemapper components, this one passes true as the
    /// second argument of the Component attribute.
    /// </summary>
    [Component("RefMaterial", true)]
    [KeepInHeadlessMode(false)]
    public class RefMaterialComponent : Component, IFastAccess
    {
        /// <summary>
        /// Render state for the material: whether depth testing and depth writing are enabled, and
        /// which CullMode applies. Because it is a class, assigning an instance shares a reference
        /// rather than copying the three values.
        /// </summary>
        public class CommonStateInfo
        {
            bool _depthTestEnabled;
            bool _depthWriteEnabled;
            CullMode _cullMode;

            public bool DepthTestEnabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public bool DepthWriteEnabled
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public CullMode CullMode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommonStateInfo()
            {
            }
        }

        /// <summary>
        /// Protected, so subclasses can place their own members under the same category name.
        /// </summary>
        protected const string editorCategoryName = "001.Reference Material";
        CommonStateInfo _commonStateData;

        [Category(editorCategoryName)]
        public CommonStateInfo CommonStateData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Exposed through the Verb attribute under the label Refresh, alongside the Refresh ALL
        /// verb on RefreshAll.
        /// </summary>
        [Category(editorCategoryName)]
        [Verb("Refresh")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshLoaded()
        {
        }

        [Category(editorCategoryName)]
        [Verb("Refresh ALL")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshAll()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AnyComponentAdded(ComponentListItemArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RefreshAllWorldMaterials(World world)
        {
        }

        /// <summary>
        /// The second parameter is the RefMaterialComponent that the material is matched against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ConfigureMaterial(MaterialComponent material, RefMaterialComponent onlyMatchingThisRefMaterial)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyTheConfiguration(MaterialComponent materialComponent, MaterialDataOverrideComponent dataOverrideComponent)
        {
        }

        /// <summary>
        /// The base version sets both outputs to null, so any caller has to handle a null list and
        /// a null file name when a subclass does not override this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetEffectDataAndOutputFilename(out List<RefMaterialType.EffectData> effectDataList, out string outputFilename)
        {
            effectDataList = null;
            outputFilename = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RefMaterialComponent()
        {
        }

        #region IFastAccess Members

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
