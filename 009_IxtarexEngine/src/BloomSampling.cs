namespace Ixtarex.Engine
{
    /// <summary>
    /// How the bloom blur samples each level: a linear Gaussian kernel sized by the tail loss, a
    /// fixed three-tap Gaussian, a Poisson disc, or a single screen-sized tap.
    /// </summary>
    public enum BloomSampling
    {
        Linear,
        Sin,
        Poisson,
        Screen
    }
}
