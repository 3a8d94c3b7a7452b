/*
 * Renames materials for the reference-material lookup. RefMaterialComponent.ConfigureMaterial uses
 * the nearest remapper on a material's object or its ancestors and looks the material's name up
 * here.
 */
namespace SharedComponents.Utilities
{
	using Component = Ixtarex.Engine.Component;

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	using Ixtarex.Util;
	using Ixtarex.Engine;

	using Ixtarex.Aspects;

	[KeepInHeadlessMode( false )]
	[Component( "MaterialRemapper", loadEditComponent: false )]
	public class MaterialRemapperComponent : Component
    {
        /// <summary>
        /// The MaterialRemapList setter replaces this list outright. GetRemappedMaterialName
        /// iterates it, so it must not be null when that runs.
        /// </summary>
        List<MaterialMap> materialRemapListInternal = new List<MaterialMap>();

        private const string categoryName = "001.Material Remapper";

        //-------------------------------------------------------------------------------------------------------------
        public struct MaterialMap
        {
            public string BaseMaterialName { get; set; }
            public string MappedMaterialName { get; set; }
        }


        //-------------------------------------------------------------------------------------------------------------
        [Category(categoryName)]
        public List<MaterialMap> MaterialRemapList
        {
            get { return materialRemapListInternal; }

            set { materialRemapListInternal = value; }
        }

        //-------------------------------------------------------------------------------------------------------------
        public string GetRemappedMaterialName(string materialName)
        {
            foreach (var matMap in MaterialRemapList)
            {
                if (String.Compare(matMap.BaseMaterialName, materialName, true) == 0)
                {
                    return matMap.MappedMaterialName;
                }
            }

            return null;
        }
    }
}
