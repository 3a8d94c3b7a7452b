using System.Linq;

namespace Ixtarex.Engine
{
    public partial class VisibleSetFloor
    {
        private Range<int> profileRange;

        /// <summary>
        /// The other mesh component on this object, whose mesh the profile is counted on.
        /// </summary>
        private MeshComponent loadMeshFromOtherComponent => GameObject?.GetComponents<MeshComponent>().FirstOrDefault(m => m != this);
    }
}
