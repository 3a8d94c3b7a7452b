// Stand-in: the engine's marker of a collider that collision queries report.
namespace Ixtarex.Engine
{
    public interface ICollider
    {
    }
}
