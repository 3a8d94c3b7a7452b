using Ixtarex.Engine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game.Components.Online
{
    /// <summary>
    /// Holds the latest time-stamped values in arrival order; because older times are rejected, the
    /// queue stays sorted by time, which the lookup methods rely on.
    /// </summary>
    public class DataBuffer<T>
    {
        // latest data from queued states (not neccessarily the same as last queued value)
        public T LastValue;

        public Time LastTime;

        /// <summary>
        /// At most this many entries are kept; MaintainLength drops one entry from the front per
        /// insert, so lowering it later does not shrink the queue at once.
        /// </summary>
        public int m_bufferLength = 10;
        public Queue<TimeStampedData<T>> m_dataQueue;

        public DataBuffer()
        {
            LastValue = default(T);
            LastTime = Time.Zero;

            m_dataQueue = new Queue<TimeStampedData<T>>();
        }

        /// <summary>
        /// Queues a data change if the new data is different.
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="time"></param>
        public void QueueDataChange(T newData, Time time)
        {
            // Equals is called on newData, so a null reference value throws here.
            if(newData.Equals(LastValue))
            {
                // old news!
                return;
            }
            else
            {
                QueueData(newData, time);
            }
        }

        /// <summary>
        /// Queues data, regardless of change.
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="time"></param>
        public void QueueData(T newData, Time time)
        {
            // Equal times are accepted, so two entries can share a time stamp; only strictly older
            // data is dropped.
            if(time < LastTime)
            {
                // we've got the latest!
                return;
            }
            else
            {
                LastValue = newData;
                LastTime = time;

                TimeStampedData<T> nextData = new TimeStampedData<T>(newData, time);
                m_dataQueue.Enqueue(nextData);

                MaintainLength();
            }
        }

        /// <summary>
        /// Clears queued data values.
        /// </summary>
        public void ClearQueue()
        {
            // LastValue and LastTime are left as they are, so data older than LastTime is still
            // rejected after a clear.
            m_dataQueue.Clear();
        }

        /// <summary>
        /// Gets the two closest data points to the given time time.
        /// Useful for interpolation approaches.
        /// <para/>
        /// Item1 represents the last frame before the given time at 
        /// which there was a data value.  Can be null if there wasn't.
        /// <para/>
        /// Item2 represents the next frame after the given time.  Can be null if there was none. 
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public Tuple<TimeStampedData<T>?, TimeStampedData<T>?> GetInterpolationDataForTime(Time time)
        {
            TimeStampedData<T>? previous = null;
            TimeStampedData<T>? next = null;

            foreach(TimeStampedData<T> data in m_dataQueue)
            {
                // Entries exactly at the given time count as next, not previous.
                if(data.time < time)
                {
                    previous = data;
                }
                else
                {
                    next = data;
                    break;
                }
            }
            
            return new Tuple<TimeStampedData<T>?, TimeStampedData<T>?>(previous, next);
        }

        /// <summary>
        /// Gets the last two data values for a given time, as opposed to
        /// the two neighbouring values.
        /// <para/>
        /// Item1 represents the second-last value before the given time.
        /// Can be null if there wasn't two.
        /// <para/>
        /// Item2 represents the last value before the given time.
        /// Can be null if there wasn't one.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public Tuple<TimeStampedData<T>?, TimeStampedData<T>?> GetLastDataPairForTime(Time time)
        {
            TimeStampedData<T>? previous = null;
            TimeStampedData<T>? last = null;

            if(m_dataQueue.Count == 0)
            {
                return new Tuple<TimeStampedData<T>?, TimeStampedData<T>?>(null, null);
            }

            // The first loop pass copies the front entry into previous, so with one entry both
            // items are that same entry.
            last = m_dataQueue.Peek();
            
            foreach (TimeStampedData<T> data in m_dataQueue)
            {                
                previous = last;
                last = data;

                // The entry after the time is kept as last before breaking; when none is later,
                // the pair is the final two entries.
                if(data.time > time)
                {
                    break;
                }
            }

            return new Tuple<TimeStampedData<T>?, TimeStampedData<T>?>(previous, last);
        }

        /// <summary>
        /// Get the last explicitly defined data before the given time.  
        /// Can't distinquish between deliberate null and lack of data.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public TimeStampedData<T>? GetPreviousFramesBeforeTime(Time time)
        {
            TimeStampedData<T>? previous = null;
            foreach(TimeStampedData<T> data in m_dataQueue)
            {
                if(data.time < time)
                {
                    previous = data;
                }
                else
                {
                    break;
                }
            }
            return previous;
        }

        /// <summary>
        /// Get the first explicitly defined data after the given time.
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public TimeStampedData<T>? GetFirstFrameAfterTime(Time time)
        {
            foreach (TimeStampedData<T> data in m_dataQueue)
            {
                // Entries exactly at the given time are skipped, matching SplitFrameArrayAtTime
                // where such entries go before the time.
                if (data.time > time)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Splits the frames into two separate arrays, values directly before the time,
        /// and values directly after the time.
        /// <para/>
        /// Leave null if you don't want to fetch that array of values.
        /// </summary>
        /// <param name="time"></param>
        /// <param name="beforeTime"></param>
        /// <param name="afterTime"></param>
        public void SplitFrameArrayAtTime(Time time, ref TimeStampedData<T>?[] beforeTime, out int beforeFrameCount, ref TimeStampedData<T>?[] afterTime, out int afterFrameCount)
        {
            beforeFrameCount = 0;
            afterFrameCount = 0;

            if (afterTime != null && afterTime.Length > 0)
            { 
                // first time data for time;
                foreach (TimeStampedData<T> data in m_dataQueue)
                {
                    if(data.time > time)
                    {         
                        // Filled from oldest to newest, so index 0 is the nearest frame after the
                        // time.
                        afterTime[afterFrameCount] = data;
                        ++afterFrameCount;

                        if(afterFrameCount >= afterTime.Length)
                        {
                            break;
                        }
                    }
                }
            }

            if (beforeTime != null && beforeTime.Length > 0)
            {             
                // last time data for time;
                foreach (TimeStampedData<T> data in m_dataQueue.Reverse())
                {
                    if (data.time <= time)
                    {
                        beforeTime[beforeFrameCount] = data;
                        ++beforeFrameCount;

                        if (beforeFrameCount >= beforeTime.Length)
                        {
                            break;
                        }
                    }
                }
            }
        }

        protected virtual void MaintainLength()
        {
            if(m_dataQueue.Count > m_bufferLength)
            {
                m_dataQueue.Dequeue();
            }
        }
    }

    public class TimeLimitedDataBuffer<T> : DataBuffer<T>
    {
        public Time DataDiscardTime;

        public TimeLimitedDataBuffer() : base()
        {
            DataDiscardTime = Time.Zero;
        }

        protected override void MaintainLength()
        {
            base.MaintainLength();

            // Starting at -1 keeps the newest entry older than the discard time, so values just
            // before it stay available for interpolation; three old entries lead to only two
            // removals.
            int dequeueCount = -1; // start at negative 1, enough time data remains at the front of the queue
            foreach(TimeStampedData<T> data in m_dataQueue)
            {
                if(data.time < DataDiscardTime)
                {
                    ++dequeueCount;
                }
                else
                {
                    break;
                }
            }

            while(m_dataQueue.Count > 0 && dequeueCount > 0)
            {
                --dequeueCount;
                m_dataQueue.Dequeue();
            }
        }
    }
}
