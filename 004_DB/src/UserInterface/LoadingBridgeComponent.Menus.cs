using System;

namespace UserInterface;

/// <summary>What the baseball menus (MenuPlus) listen to on the loading bridge: the profile set and the ad states.</summary>
public partial class LoadingBridgeComponent
{
    public EventHandler onSetPlayerProfile;
    public EventHandler OnAdContentInProgress;
    public EventHandler OnAdContentCancelled;
    public EventHandler OnAdContentLoaded;
    public EventHandler OnAdContentPlayError;
}
