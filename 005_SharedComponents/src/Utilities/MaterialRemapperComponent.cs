/*
 * Registers an engine component named MaterialRemapper that holds a list of entries, each pairing
 * a base material name with the name of the material mapped to it. The list appears under one
 * editor category. The component is marked KeepInHeadlessMode(false) and implements IFastAccess
 * for token-based value setting.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;

namespace SharedComponents.Utilities
{
    [Component("MaterialRemapper", false)]
    [KeepInHeadlessMode(false)]
    public class MaterialRemapperComponent : Component, IFastAccess
    {
        /// <summary>
        /// A single remap entry made of two strings. Because it is a struct, reading an entry from
        /// a List returns a copy, so changing that copy leaves the stored entry untouched unless it
        /// is written back.
        /// </summary>
        public struct MaterialMap
        {
            string _baseMaterialName;
            public string BaseMaterialName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
                {
                }
            }

            string _mappedMaterialName;
            public string MappedMaterialName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set 
                {
                }
            }
        }

        const string categoryName = "001.Material Remapper";
        /// <summary>
        /// Backing list behind the MaterialRemapList property.
        /// </summary>
        List<MaterialMap> materialRemapListInternal;

        [Category(categoryName)]
        public List<MaterialMap> MaterialRemapList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialRemapperComponent()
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
