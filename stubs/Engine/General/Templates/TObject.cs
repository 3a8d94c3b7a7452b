// Stand-in: the engine's template object (the node tree a .tx template holds). Templates are engine
// scenes, which are not written; an object made from none (null) is an empty object.
namespace Ixtarex.Templates
{
    public partial class TObject
    {
    }
}
