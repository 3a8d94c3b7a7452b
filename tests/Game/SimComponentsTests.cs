using System.Linq;
using Game.Components.Online;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Game
{
    public class SimComponentsTests
    {
        private static Time T(double seconds) => Time.FromSeconds(seconds);

        /// <summary>The snapshot buffer of the optional network synchronisation.</summary>
        [Fact]
        public void DataBufferQueuesChangesInTimeOrderAndAnswersTheNeighbours()
        {
            var buffer = new DataBuffer<int> { m_bufferLength = 4 };
            buffer.QueueDataChange(1, T(1));
            buffer.QueueDataChange(1, T(2));   // no change: dropped
            buffer.QueueData(2, T(3));
            buffer.QueueData(9, T(2.5));       // older than the last: dropped
            buffer.QueueData(3, T(4));

            Assert.Equal(new[] { 1, 2, 3 }, buffer.m_dataQueue.Select(d => d.data));
            var pair = buffer.GetInterpolationDataForTime(T(3.5));
            Assert.Equal(2, pair.Item1.Value.data);
            Assert.Equal(3, pair.Item2.Value.data);
            Assert.Null(buffer.GetInterpolationDataForTime(T(5)).Item2);
            Assert.Equal(3, buffer.GetFirstFrameAfterTime(T(3)).Value.data);
            Assert.Equal(1, buffer.GetPreviousFramesBeforeTime(T(3)).Value.data);

            var last = buffer.GetLastDataPairForTime(T(10));
            Assert.Equal((2, 3), (last.Item1.Value.data, last.Item2.Value.data));

            var before = new TimeStampedData<int>?[2];
            var after = new TimeStampedData<int>?[2];
            buffer.SplitFrameArrayAtTime(T(3), ref before, out int beforeCount, ref after, out int afterCount);
            Assert.Equal((2, 1), (beforeCount, afterCount));
            Assert.Equal(new int?[] { 2, 1 }, before.Select(d => d?.data));
            Assert.Equal(3, after[0].Value.data);

            buffer.QueueData(4, T(5));
            buffer.QueueData(5, T(6));
            Assert.Equal(new[] { 2, 3, 4, 5 }, buffer.m_dataQueue.Select(d => d.data));
        }

        [Fact]
        public void TimeLimitedBufferKeepsOneValueBeforeTheDiscardTime()
        {
            var buffer = new TimeLimitedDataBuffer<int> { DataDiscardTime = T(3.5) };
            for (int i = 1; i <= 5; i++)
                buffer.QueueData(i, T(i));

            Assert.Equal(new[] { 3, 4, 5 }, buffer.m_dataQueue.Select(d => d.data));
        }
    }
}
