/*
 * Raises Synchonizing whenever the sync system writes Synchronize; the World extension finds this
 * component among the scene components.
 */
using Ixtarex.Engine;
using Ixtarex.Logs;
using System;
 
public static class WorldExtensionSynchronizationNotificationComponent
{
    public static SynchronizationNotificationComponent GetSynchronizationNotification( this World world )
    {
        return world.SceneComponents.GetComponent<SynchronizationNotificationComponent>();
    }
}
 
public class SynchronizationNotificationComponent : Component
{
    public event EventHandler Synchonizing;
 
    protected virtual void OnSynchonizing()
    {
        if ( Synchonizing != null )
            Synchonizing( this, null );
    }
 
    /// <summary>
    /// The getter is always true; every write ignores its value and raises the event.
    /// </summary>
    [Sync]
    bool Synchronize
    {
        get { return true; }
        set { OnSynchonizing(); }
    }
}
