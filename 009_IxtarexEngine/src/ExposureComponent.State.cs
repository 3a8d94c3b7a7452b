namespace Ixtarex.Engine
{
    public partial class ExposureComponent
    {
        private Material toneMapMaterial;

        /// <summary>
        /// The exposure component created last; it owns the exposure draws.
        /// </summary>
        public static ExposureComponent Singleton { get; private set; }

        public ExposureComponent()
        {
            Singleton = this;
        }

        /// <summary>
        /// Tone-mapping material whose second pass writes the scene's luminance for the histogram.
        /// </summary>
        Material ToneMapMaterial => toneMapMaterial ?? (toneMapMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ToneMapLinear"));

        public override void OnStart()
        {
            toneMap = GameObject.GetComponent<ToneMap>() ?? World.GetGlobalComponent<ToneMap>();
        }

        /// <summary>
        /// The luminance span from min to max that an 8-bit histogram covers.
        /// </summary>
        static float Compute8BitRange(float maxLuminance, float minLuminance)
        {
            return maxLuminance - minLuminance;
        }
    }
}
