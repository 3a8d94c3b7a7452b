namespace Game
{
    /// <summary>
    /// The payload of the server's ServerActionResponse message to the clients.
    /// </summary>
    public class ServerActionResponse
    {
    }
}
