namespace Ixtarex.Engine
{
    public partial class ToneMap
    {
        /// <summary>
        /// Finds the exposure and bloom components that tone mapping reads, on this object or among
        /// the world's components.
        /// </summary>
        public override void OnStart()
        {
            exposureComponent = GameObject.GetComponent<ExposureComponent>() ?? World.GetGlobalComponent<ExposureComponent>();
            bloomComponent = GameObject.GetComponent<BloomComponent>() ?? World.GetGlobalComponent<BloomComponent>();
        }
    }
}
