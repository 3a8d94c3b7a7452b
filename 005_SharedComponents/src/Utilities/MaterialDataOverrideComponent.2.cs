/*
 * Editor component holding light map and ambient occlusion texture paths.
 * RefMaterialComponent.ConfigureMaterial takes the nearest one found on a material's object or its
 * ancestors and passes it to RefMaterialType.SetupMaterial.
 */
namespace SharedComponents.Utilities
{
	using Component = Ixtarex.Engine.Component;

	using System.ComponentModel;

	using Ixtarex.Util;
	using Ixtarex.Engine;

	using Ixtarex.Aspects;
	using SharedComponents.Utilities.Math;

	[KeepInHeadlessMode( false )]
	[Component( "MaterialDataOverride", loadEditComponent: false )]
	public class MaterialDataOverrideComponent : Component
    {
        private const string categoryName = "001.Material Data Override";

        [Category(categoryName)]
        [FileName("All", "*.tga")]
        public string LightMapTexture { get; set; } = null;

        [Category(categoryName)]
        [FileName("All", "*.tga")]
        public string AmbientOcclusionTexture { get; set; } = null;
    }
}
