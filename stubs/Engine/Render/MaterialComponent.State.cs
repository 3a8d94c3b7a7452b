// Stand-in: the render states of a material component, which are those of its material.
namespace Ixtarex.Engine
{
    public partial class MaterialComponent
    {
        public bool DepthTestEnabled
        {
            get { return Material.DepthTestEnabled; }
            set { Material.DepthTestEnabled = value; }
        }

        public bool DepthWriteEnabled
        {
            get { return Material.DepthWriteEnabled; }
            set { Material.DepthWriteEnabled = value; }
        }

        public CullMode CullMode
        {
            get { return Material.CullMode; }
            set { Material.CullMode = value; }
        }

        public BlendMode Blend
        {
            get { return Material.BlendMode; }
            set { Material.BlendMode = value; }
        }
    }
}
