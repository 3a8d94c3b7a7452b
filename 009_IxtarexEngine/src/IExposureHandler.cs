namespace Ixtarex.Engine
{
    /// <summary>
    /// A post process that draws with the exposure that an ExposureComponent computes.
    /// </summary>
    public interface IExposureHandler
    {
        ExposureComponent ExposureComponent { get; }
    }

    /// <summary>
    /// Something whose exposure can be shifted by a compensation, in EV units.
    /// </summary>
    public interface IExposureCompensated
    {
        float ExposureCompensation { set; }
    }
}
