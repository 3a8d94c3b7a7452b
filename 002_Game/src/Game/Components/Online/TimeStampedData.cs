using Ixtarex.Engine;

namespace Game.Components.Online
{
    /// <summary>
    /// A value with the time it stands for, as the data buffers queue them.
    /// </summary>
    public struct TimeStampedData<T>
    {
        public T data;
        public Time time;

        public TimeStampedData(T data, Time time)
        {
            this.data = data;
            this.time = time;
        }
    }
}
