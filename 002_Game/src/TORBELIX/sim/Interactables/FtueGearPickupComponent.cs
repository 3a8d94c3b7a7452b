using System.Collections.Generic;
using DBGame;
using NotificationType = DBGame.NotificationType;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Components;
using Ixtarex.Engine;
using SharedComponents;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;

namespace TORBELIX.sim.Interactables;

/// <summary>
/// Shows a configured list of tutorial notifications once, when the gear pickup on the parent
/// object raises GearPickedUp. Each notification type is resolved to a database record and sent to
/// the game bridge as a call-to-action message.
/// </summary>
public class FtueGearPickupComponent : Component, IFastAccess
{
    #region Public Properties
    /// <summary>
    /// Notification types are sent in list order; an empty list sends nothing.
    /// </summary>
    public List<NotificationType> Notifications { get; set; } = new();
    #endregion // Public Properties

    public override void OnStart()
    {
        base.OnStart();
        // Only the parent object's pickup is watched; without one, this component never reacts.
        var gearPickup = GameObject.Parent.GetComponent<GearPickupComponent>();
        if (gearPickup is not null)
        {
            gearPickup.GearPickedUp += GearPickedUp;
        }
    }

    private void GearPickedUp(GearPickupComponent gearPickup)
    {
        // Unsubscribing first means the notifications fire only once per subscription.
        gearPickup.GearPickedUp -= GearPickedUp;
        
        foreach (NotificationType notification in Notifications)
        {
            Database db = World.GetDatabaseGame();
            // Types with no matching notification record are skipped.
            if (db.Find(notification, out Notification.ID tutorialNotification))
            {
                GameBridgeComponent gameBridge = BridgeComponent.GetBridge<GameBridgeComponent>(this);
                // No message is sent when no game bridge is found.
                gameBridge?.AddCallToActionMessage(new InfoMessageData()
                {
                    Config = db.Get(tutorialNotification)
                });
                var notification1 = db.Get(tutorialNotification);
            }
        }
    }
}
