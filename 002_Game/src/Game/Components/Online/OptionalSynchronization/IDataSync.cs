/*
 * Contract for serialising data into a byte list and reading it back.
 */
using System.Collections.Generic;

namespace Game.Components.Online.OptionalSynchronization
{
    public interface IDataSync
    {
        void ToByteStream(List<byte> outputBytes);
        
        IDataSync FromByteStream(List<byte> inputBytes);
    }
}
