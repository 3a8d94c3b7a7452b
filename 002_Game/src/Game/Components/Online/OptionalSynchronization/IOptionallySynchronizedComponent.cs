/*
 * Component synchronised as a byte list under a movement key, with a synced flag and a post-sync
 * callback.
 */
using System.Collections.Generic;

namespace Game.Components.Online.OptionalSynchronization
{
    
    public interface IOptionallySynchronizedComponent
    {
        MovementSyncOptions Key { get; }
        bool WasSynced { get; set; }
        void AfterNewDataSynced();
        
        List<byte> ValueByteArray { get; set; }
    }
    
}
