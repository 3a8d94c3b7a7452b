namespace Ixtarex.Engine
{
    /// <summary>
    /// The colour space of the image a post process receives: linear light, or already gamma
    /// encoded as sRGB.
    /// </summary>
    public enum SourceColorSpace
    {
        Linear,
        SRGB
    }

    /// <summary>
    /// A post process that applies gamma correction and so has to know its source's colour space.
    /// </summary>
    public interface IGammaHandler
    {
        SourceColorSpace SourceColorSpace { set; }
    }
}
