// Stand-in: the engine's mark of a component whose synced values the synchronization sends (in one
// process they are already at the other end).
namespace Ixtarex.Engine
{
    public interface ISynchronizable
    {
    }
}
