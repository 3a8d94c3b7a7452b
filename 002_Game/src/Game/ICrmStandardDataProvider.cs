namespace Game
{
    /// <summary>
    /// Gives the CRM standard data of a player.
    /// </summary>
    public interface ICrmStandardDataProvider
    {
        CrmStandardData CrmStandardData { get; }
    }
}
