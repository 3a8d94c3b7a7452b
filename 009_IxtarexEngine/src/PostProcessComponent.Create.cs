namespace Ixtarex.Engine
{
    public partial class PostProcessComponent
    {
        /// <summary>
        /// Builds the material when the component is created, so that it exists before the first
        /// PostProcess. Headless worlds never create these components.
        /// </summary>
        protected override void OnCreate()
        {
            UpdateMaterial();
        }
    }
}
