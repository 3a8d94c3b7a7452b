// Stand-in: the engine's play mode. In namespace Ixtarex, so that `using Ixtarex.Engine` does not
// make it clash with the game's own PlayMode.
namespace Ixtarex
{
    public enum PlayMode
    {
        Stop,
        Play,
    }
}
