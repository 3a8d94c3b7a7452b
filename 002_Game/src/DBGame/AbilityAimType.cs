namespace DBGame
{
    /// <summary>How an ability is aimed.</summary>
    public enum AbilityAimType
    {
        Off,
        Self,
        TouchPoint,
        StickPoint,
        StickInvertedPoint,
        AbilityAimPoint,
        Cancellable,
    }
}
