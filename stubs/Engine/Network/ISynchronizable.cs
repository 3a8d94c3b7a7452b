// Stand-in: the engine's mark of an object whose values the replication synchronizes with the other end. In one
// process (Host mode) both ends are the same objects, so the mark asks for nothing.
namespace Ixtarex.Engine
{
    public interface ISynchronizable
    {
    }
}
