namespace Ixtarex.Engine
{
    /// <summary>
    /// The tracking server's client: the game hands it the function that gives the game's
    /// parameters of an in-app purchase.
    /// </summary>
    public static class TrackingManager
    {
        public delegate string GetIapGameParametersFunction();
    }
}
