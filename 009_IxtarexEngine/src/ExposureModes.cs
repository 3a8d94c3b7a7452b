namespace Ixtarex.Engine
{
    /// <summary>
    /// Disabled leaves the viewport's exposure alone, Manual derives it from the absolute exposure
    /// value, and Automatic adapts it to the scene's histogram.
    /// </summary>
    public enum ExposureModes
    {
        Disabled,
        Manual,
        Automatic
    }

    /// <summary>
    /// Slots of Exposure.HistogramTexture: the first (reference) histogram, the current luminance and
    /// the last luminance.
    /// </summary>
    public enum HistogramTextureIndices
    {
        R,
        L,
        LL,
        Count
    }
}
