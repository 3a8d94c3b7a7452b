// Stand-in: the engine's tag component, a component that only marks its object for a system
// (batching, navigation mesh) to find.
namespace Ixtarex.Engine
{
    public partial class TagComponent : Component
    {
    }
}
