/*
 * Movement property that combines synchronisation with a cost, a send check and a data refresh
 * step.
 */
using Ixtarex.Engine;

namespace Game.Components.Online.OptionalSynchronization
{
    public interface IOptionallySynchronizedMovementProperty : ISynchronizable, IOptionallySynchronizedComponent
    {
        int SyncCost();
        
        bool CanSendData();
        
        void UpdateData();
    }
}
