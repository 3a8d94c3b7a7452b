namespace Game.Components
{
    /// <summary>
    /// A navigation mesh that may need setting up before it is used.
    /// </summary>
    public interface INavMesh
    {
        bool IsInitialized { get; }

        void Initialize();
    }
}
