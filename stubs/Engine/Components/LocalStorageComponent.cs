// Stand-in: the engine's local storage component, the base of the game's; no code reads or writes
// through it, so it holds nothing of its own.
namespace Ixtarex.Engine
{
    public class LocalStorageComponent : Component
    {
    }
}
