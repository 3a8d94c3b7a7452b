// Stand-in: the mesh component members that batching and visibility read (render layers, shadow
// casting, the mesh's vertex and index counts), and the graphics world's batch labels.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    /// <summary>A copy of a mesh's vertex data.</summary>
    public struct MeshData
    {
        public Vector3[] vertices;
        public Vector3[] normals;
    }

    /// <summary>The geometry a mesh component draws.</summary>
    public partial class Mesh
    {
        public Vector3[] Vertices = new Vector3[0];
        public Vector3[] Normals = new Vector3[0];
        public int[] Indices = new int[0];

        public int VertexCount { get { return Vertices.Length; } }
        public int IndexCount { get { return Indices.Length; } }

        /// <summary>Copies the vertex data into the arrays of data, as far as they reach.</summary>
        public void CopyData(MeshData data)
        {
            if (data.vertices != null)
                Array.Copy(Vertices, data.vertices, System.Math.Min(Vertices.Length, data.vertices.Length));
            if (data.normals != null)
                Array.Copy(Normals, data.normals, System.Math.Min(Normals.Length, data.normals.Length));
        }
    }

    public partial class MeshComponent
    {
        /// <summary>The render layers the mesh draws in; null for the default layer.</summary>
        public int[] RenderLayers { get; set; }

        public bool CastShadow { get; set; }

        public Mesh Mesh { get; set; }

        /// <summary>The positions of the mesh's vertices (none without a mesh).</summary>
        public IEnumerable<Vector3> GetAllVertexPositions() { return Mesh != null ? Mesh.Vertices : new Vector3[0]; }

        /// <summary>Whether the mesh is drawn with the shadows of others on it.</summary>
        public bool ReceiveShadow { get; set; }

        /// <summary>The technique modifiers switched on for the mesh's materials.</summary>
        public readonly HashSet<string> TechniqueModifiers = new HashSet<string>();

        public void SetTechniqueModifierEnable(string modifier, bool enable)
        {
            if (enable)
                TechniqueModifiers.Add(modifier);
            else
                TechniqueModifiers.Remove(modifier);
        }

        /// <summary>The object (by its handle) whose bones the skinned mesh follows.</summary>
        public IntPtr SkeletonUID { get; private set; }

        public void AttachSkeletonByUID(IntPtr skeletonRoot) { SkeletonUID = skeletonRoot; }
    }

    /// <summary>The graphics settings of the program's world.</summary>
    public static partial class GraphicWorld
    {
        /// <summary>The batch labels, by name, with their descriptions.</summary>
        public static readonly Dictionary<string, string> Labels = new Dictionary<string, string>();

        public static Dictionary<string, string> GetLabels() { return Labels; }
    }
}
