// Stand-in: more of the engine mesh's parts (the draw calls it is made of): clearing them, counting
// them and adding one with its material; the geometry is kept and nothing is drawn, so neither the
// bounding box nor culling changes anything here.
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public enum E_CULLING_TYPE
    {
        E_CULL_AUTOMATIC,
        E_CULL_NONE,
    }

    public partial class MeshComponent
    {
        public int PartCount
        {
            get { return Parts.Count; }
        }

        public E_CULLING_TYPE Culling { get; private set; }

        public void ClearParts()
        {
            Parts.Clear();
        }

        public MeshPart<T> AddPart<T>(PrimitiveType type, int vertexCount, int indexCount, Material material) where T : struct
        {
            var part = AddPart<T>(type, vertexCount, indexCount);
            part.Material = material;
            return part;
        }

        public void SetAutomaticCulling(E_CULLING_TYPE culling)
        {
            Culling = culling;
        }

        public void UpdateBoundingBox()
        {
        }
    }

    /// <summary>Makes mesh parts from vertices and indices.</summary>
    public static class GeometryFactory
    {
        public struct GeometryVertex
        {
            public Vector3 Position;
            public Vector3 Normal;
            public Color32 Color;
        }

        /// <summary>A triangle-list part of mesh: one triangle for each three indices.</summary>
        public static MeshPart<GeometryVertex> CreateTrianglePart(MeshComponent mesh, GeometryVertex[] vertices, int[] indices, Material material)
        {
            var part = mesh.AddPart<GeometryVertex>(PrimitiveType.TriangleList, vertices.Length, indices.Length, material);
            part.SetVertices(vertices);
            part.SetIndices(indices);
            part.PrimitiveCount = indices.Length / 3;
            return part;
        }
    }

    public class GraphicsException : System.Exception
    {
        public GraphicsException(string message) : base(message) { }
    }

    public enum TextureWrap
    {
        Repeat,
        Clamp,
        Mirror,
    }

    public partial class Texture
    {
        public TextureWrap WrapMode { get; set; }
    }
}
