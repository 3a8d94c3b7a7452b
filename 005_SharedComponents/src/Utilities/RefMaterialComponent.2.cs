/*
 * Reference materials are named templates, applied to MaterialComponents whose name matches after
 * renaming by the nearest MaterialRemapperComponent. ConfigureMaterial resolves the name and the
 * nearest MaterialDataOverrideComponent, then finds the reference material: in the editor by
 * scanning the active ones, otherwise through a static dictionary filled in OnCreate.
 * ApplyTheConfiguration lets the material type from GetMaterialTypeData set up the material, then
 * applies the common depth and cull states. The refresh methods rerun this for every active
 * material in a world.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Ixtarex.Util;
using Ixtarex.Engine;

using Ixtarex.Aspects;
using SharedComponents.Utilities.Math;


namespace SharedComponents.Utilities
{
	using Component = Ixtarex.Engine.Component;

	[KeepInHeadlessMode( false )]
	[Component( "RefMaterial", loadEditComponent:true )]
	public class RefMaterialComponent : Component
    {
        /// <summary>
        /// Depth and cull states copied onto each material this reference material configures.
        /// </summary>
        [Category( editorCategoryName )]
        public CommonStateInfo CommonStateData { get; set; } = new CommonStateInfo();

        protected const string editorCategoryName = "001.Reference Material";

        /// <summary>
        /// The defaults leave depth testing and depth writing on and cull back faces.
        /// </summary>
        public class CommonStateInfo
        {
            public bool DepthTestEnabled { get; set; } = true;
            public bool DepthWriteEnabled { get; set; } = true;
            public CullMode CullMode { get; set; } = Ixtarex.Engine.CullMode.Back;
        };


		[Category( editorCategoryName )]
		[Ixtarex.Util.Verb( "Refresh" )]
		public void RefreshLoaded()
        {
            var allActiveMaterials = World.EnumerateActiveComponents<MaterialComponent>();

			foreach ( var mc in allActiveMaterials )
            {
                ConfigureMaterial(mc, this);
            }
        }


		[Category( editorCategoryName )]
		[Ixtarex.Util.Verb( "Refresh ALL" )]
		public void RefreshAll()
        {
            RefreshAllWorldMaterials( World );
        }


        //-------------------------------------------------------------------------------------------------------------
        public static void AnyComponentAdded(ComponentListItemArgs e)
        {
            if (e.Component is MaterialComponent)
            {
                var mc = e.Component as MaterialComponent;
                ConfigureMaterial(mc, null);
            }
        }

        //-------------------------------------------------------------------------------------------------------------
        static Dictionary<string, RefMaterialComponent> globalRefMaterialDictionary = new Dictionary<string, RefMaterialComponent>();

        // Name this component was registered under at creation.
        string registeredName;


        //---------------------------------------------------------------------------------------
        protected override void OnCreate()
        {
            base.OnCreate();

            // A later reference material with the same Name replaces the earlier registration.
            registeredName = Name;
            globalRefMaterialDictionary[registeredName] = this;
        }


        //---------------------------------------------------------------------------------------
        protected override void OnDestroy()
        {
            // Removes by the Name registered at creation, only if that entry still refers to this
            // component.
            RefMaterialComponent registered;
            if (registeredName != null && globalRefMaterialDictionary.TryGetValue(registeredName, out registered) && registered == this)
            {
                globalRefMaterialDictionary.Remove(registeredName);
            }

            base.OnDestroy();
        }


        //-------------------------------------------------------------------------------------------------------------
        public static void RefreshAllWorldMaterials(World world)
        {
            var allActiveMaterials = world.EnumerateActiveComponents<MaterialComponent>();

            foreach (var mc in allActiveMaterials)
            {
                ConfigureMaterial(mc, null);
            }
        }

        //-------------------------------------------------------------------------------------------------------------
        static void ConfigureMaterial(MaterialComponent material, RefMaterialComponent onlyMatchingThisRefMaterial)
        {
            // Remapping changes only the name used for matching; the material keeps its own Name.
            string materialName = material.Name;
            GameObject goParent = material.GameObject;

            // Find right Remapper (if any) to change name
            MaterialRemapperComponent materialRemapper = null;
            // Stops at the first object that has a remapper, starting with the material's own
            // object. If that remapper has no entry for the name, remappers further up are not
            // consulted.
            while (goParent != null && materialRemapper == null)
            {
                materialRemapper = goParent.GetComponent<MaterialRemapperComponent>();
                goParent = goParent.Parent;
            }
            if (materialRemapper != null)
            {
                string remapName = materialRemapper.GetRemappedMaterialName(materialName);
                if (remapName != null)
                {
                    materialName = remapName;
                }
            }


            // Find right Overrider (if any) to get texture paths
            goParent = material.GameObject;
            MaterialDataOverrideComponent materialOverrider = null;
            // Searched separately from the remapper, so the override and the remapper may sit on
            // different objects.
            while (goParent != null && materialOverrider == null)
            {
                materialOverrider = goParent.GetComponent<MaterialDataOverrideComponent>();
                goParent = goParent.Parent;
            }


            if (onlyMatchingThisRefMaterial != null)
            {
                // This match is case-sensitive, unlike the case-insensitive remapper lookup.
                if (String.Compare(onlyMatchingThisRefMaterial.Name, materialName) == 0)
                {
                    onlyMatchingThisRefMaterial.ApplyTheConfiguration(material, materialOverrider);
                }
            }
            else
            {
                if (MainLoop.IsEditor)
                {
                    // Editor only - use linear search here to make sure editing isn't tied by dictionaries
                    var allActiveRefMaterials = material.World.EnumerateActiveComponents<RefMaterialComponent>();

                    // If several reference materials share a name, the first one enumerated is
                    // applied.
                    foreach (var refMat in allActiveRefMaterials)
                    {
                        if (String.Compare(refMat.Name, materialName) == 0)
                        {
                            refMat.ApplyTheConfiguration(material, materialOverrider);
                            break;
                        }
                    }
                }
                else
                {
                    RefMaterialComponent refMaterial = null;
                    // Holds only reference materials created so far, keyed by the Name each had in
                    // OnCreate. With duplicate names, the one created last wins.
                    bool hasRefMaterial = globalRefMaterialDictionary.TryGetValue(materialName, out refMaterial);

                    if (hasRefMaterial)
                    {
                        refMaterial.ApplyTheConfiguration(material, materialOverrider);
                    }
                }
            }
        }

        //-------------------------------------------------------------------------------------------------------------
        public void ApplyTheConfiguration(MaterialComponent materialComponent, MaterialDataOverrideComponent dataOverrideComponent)
        {
            // SetupMaterial runs before the common states are set, so the three values below
            // override anything it sets for them. The base class supplies no material type, so
            // here only those states are applied. dataOverrideComponent may be null.
            var materialData = GetMaterialTypeData();

            if (materialData != null)
            {
                materialData.SetupMaterial(materialComponent, dataOverrideComponent);
            }

            materialComponent.DepthTestEnabled = CommonStateData.DepthTestEnabled;
            materialComponent.DepthWriteEnabled = CommonStateData.DepthWriteEnabled;
            materialComponent.CullMode = CommonStateData.CullMode;
        }


        //-------------------------------------------------------------------------------------------------------------
        public virtual void GetEffectDataAndOutputFilename(out List<RefMaterialType.EffectData> effectDataList, out string outputFilename)
        {
            // The base version sets both outputs to null.
            outputFilename = null;
            effectDataList = null;
        }

        //-------------------------------------------------------------------------------------------------------------
        public virtual RefMaterialType GetMaterialTypeData()
        {
            // Null makes ApplyTheConfiguration skip material setup.
            return null;
        }
    }
}
