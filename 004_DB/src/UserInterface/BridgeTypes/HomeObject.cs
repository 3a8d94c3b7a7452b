namespace UserInterface.BridgeTypes
{
    /// <summary>The things on the home screen that a tap can reach, in the scene or in the menu.</summary>
    public enum HomeObject
    {
        Battle,
        Character,
        Gear,
        Shop,
        Chest0,
        Chest1,
        Chest2,
        Chest3,
        DayOneReward,
        WeaponEvent,
        Decorate,
        Spectate,
        Map,
        Discord,
        Forum,
        Ixtarex,
    }
}
