// Stand-in: the Photon realtime library's value with the time it was taken (Photon.Realtime).
namespace Photon.Realtime
{
    public struct TimeStampedData<T>
    {
        public T data;
        public Ixtarex.Engine.Time time;

        public TimeStampedData(T data, Ixtarex.Engine.Time time)
        {
            this.data = data;
            this.time = time;
        }
    }
}
