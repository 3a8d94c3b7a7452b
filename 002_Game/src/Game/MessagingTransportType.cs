namespace Game
{
    /// <summary>
    /// The two transports of a player's messages: secured ones come from the game's servers (gifts),
    /// unsecured ones from other players.
    /// </summary>
    public enum MessagingTransportType
    {
        Secured,
        Unsecured,
    }
}
