// Stand-in: the engine's pool of instances of one template, which the engine fills ahead (InitialSize
// objects when IsForPreloading) and reuses when that template is spawned. Here the values are kept;
// every spawn creates its object anew.
namespace Ixtarex.Engine
{
    public class ObjectPoolComponent : Component
    {
        public string TemplateName { get; set; }

        public int InitialSize { get; set; }

        public bool IsForPreloading { get; set; }
    }
}
