/*
 * Declares the menu notifications as public EventHandler fields on the partial bridge class.
 */
using System;

namespace UserInterface;

/// <summary>What the baseball menus (MenuPlus) listen to on the freemium bridge: offers, progress, subscriptions, promos.</summary>
public partial class FreemiumBridgeComponent
{
    /// <summary>
    /// These are fields, not events, so any code can invoke them or replace all handlers with =;
    /// subscribe with +=, and check for null before invoking, because a field with no handler is
    /// null.
    /// </summary>
    public EventHandler onNotifyComboBreakerSuccess;
    public EventHandler onNotifyComboBreakerFailed;
    public EventHandler OnHelpShieldEnd;
    public EventHandler OnlowPowerOfferWillShow;
    public EventHandler OnlowPowerOfferWillPurchase;
    public EventHandler OnlowPowerOfferWillCancel;
    public EventHandler OnlowPowerOfferExitClicked;
    public EventHandler OnlowPowerOfferNoClicked;
    public EventHandler OnProgressSave;
    public EventHandler OnProgressLoad;
    public EventHandler OnProgressReceived;
    public EventHandler OnFreemiumLogin;
    public EventHandler OnSubscriptionNeeded;
    public EventHandler OnSubscriptionSelected;
    public EventHandler OnSubscriptionDone;
    public EventHandler OnCrossPromo;
    public EventHandler OnCrossPromoReady;
    public EventHandler onFillItemPackSuccess;
    public EventHandler onFillItemPackFailed;
}
