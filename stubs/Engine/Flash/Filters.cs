// Stand-in: the engine's Flash display filters; they keep their values, the stand-in renderer draws none.
namespace Ixtarex.Engine.UI.Flash.Filters
{
    public abstract partial class Filter
    {
    }

    /// <summary>A colour matrix: Matrix holds the 4x4 weights, Matrix4 the offsets.</summary>
    public partial class ColorMatrixFilter : Filter
    {
        public ColorMatrixFilter()
        {
            Matrix = Geom.Matrix.Identity;
        }

        public ColorMatrixFilter(Geom.Matrix matrix, Vector4 offsets)
        {
            Matrix = matrix;
            Matrix4 = offsets;
        }

        public Geom.Matrix Matrix { get; set; }

        public Vector4 Matrix4 { get; set; }
    }
}
