// Stand-in: what the engine's mesh component gives the sprite components that derive from it: the
// sprite's geometry (built for real as quads and nine-slice grids in Mesh), its shader property
// block, the node that places it, its command buffers, and the engine's texture and material
// services. Nothing is drawn; render commands go to the RenderInfo.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine
{
    /// <summary>The engine's default materials.</summary>
    public enum CoreMaterials
    {
        Sprite3_DepthTest,
        Sprite3_NoDepthTest,
    }

    /// <summary>A list of render commands recorded once and drawn each frame.</summary>
    public partial class RenderCommandBuffer
    {
        public int Resets { get; private set; }

        public void Reset() { Resets++; }
    }

    /// <summary>Shader values set per draw, without changing the shared material.</summary>
    public partial class MaterialPropertyBlock
    {
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public void ClearAll() { Values.Clear(); }
        public void SetColor(string name, Color value) { Values[name] = value; }
        public void SetFloat(string name, float value) { Values[name] = value; }
        public void SetTexture(string name, Texture value) { Values[name] = value; }
    }

    public static partial class RenderContext
    {
        /// <summary>What a draw of a command buffer gets: its world matrix and property block.</summary>
        public class UniformData
        {
            public UniformData(Matrix world, MaterialPropertyBlock properties)
            {
                World = world;
                Properties = properties;
            }

            public Matrix World { get; }
            public MaterialPropertyBlock Properties { get; }
        }
    }

    /// <summary>Gives a missing texture in place of one that can't be had.</summary>
    public partial class DynamicResourceManager
    {
        private readonly Texture missing = new Texture("MissingResource", 1, 1);

        public Texture GetMissingResourceTexture() { return missing; }
    }

    /// <summary>The engine services a component reaches: its render device and asset manager.</summary>
    public partial class EngineServices
    {
        public static readonly EngineServices Instance = new EngineServices();

        public readonly RenderDevice rdev = new RenderDevice();
        public readonly AssetManager assetManager = new AssetManager();

        public partial class RenderDevice
        {
            /// <summary>Textures in use, by file, with how many users each has.</summary>
            public readonly Dictionary<Texture, int> Users = new Dictionary<Texture, int>();

            public Texture CreateTexture(string fileName, bool srgb)
            {
                var texture = new Texture2D(fileName);
                Users[texture] = 1;
                return texture;
            }

            public void NotifyTextureUnused(Texture texture)
            {
                if (Users.TryGetValue(texture, out var n) && --n <= 0)
                    Users.Remove(texture);
                else if (n > 0)
                    Users[texture] = n;
            }
        }

        public partial class AssetManager
        {
            private readonly Dictionary<CoreMaterials, Material> defaults = new Dictionary<CoreMaterials, Material>();
            private readonly Dictionary<Type, object> sharables = new Dictionary<Type, object>();

            public Material GetDefaultMaterial(CoreMaterials which)
            {
                if (!defaults.TryGetValue(which, out var m))
                    defaults[which] = m = new Material { Name = which.ToString(), FileName = "Engine/Materials/" + which };
                return m;
            }

            public void NotifyMaterialUnused(Material material) { }

            public T GetSharableObject<T>() where T : class, new()
            {
                if (!sharables.TryGetValue(typeof(T), out var o))
                    sharables[typeof(T)] = o = new T();
                return (T)o;
            }
        }
    }

    /// <summary>Where a component's object sits: its scale in the view plane and its world matrix.</summary>
    public partial class OrientedNode
    {
        private readonly GameObject gameObject;

        public OrientedNode(GameObject gameObject) { this.gameObject = gameObject; }

        public Vector2 Scale
        {
            get { var s = gameObject?.WorldTransform.Scale ?? Vector3.One; return new Vector2(s.X, s.Y); }
        }

        public Matrix World
        {
            get { return gameObject?.WorldTransform.WorldMatrix ?? Matrix.Identity; }
        }
    }

    /// <summary>The bounds of a mesh.</summary>
    public struct MeshBounds
    {
        public Vector3 min;
        public Vector3 max;
    }

    /// <summary>A mesh's buffers as the device holds them.</summary>
    public partial class MeshState
    {
        public readonly RenderCommandBuffer InBuffer = new RenderCommandBuffer();
        public Matrix TransformMatrix = Matrix.Identity;
        public Vector3[] Attributes = new Vector3[0];
    }

    public partial class Mesh
    {
        public Vector2[] UVs = new Vector2[0];
        public float Alpha = 1f;
        public MeshBounds bounds;

        /// <summary>The vertices in use; 0 until geometry is built, and set to 0 to drop it.</summary>
        public int Length;

        public MeshState State { get; private set; }

        /// <summary>Turns of the quad to face the camera made so far.</summary>
        public int OrientationUpdates { get; private set; }

        /// <summary>
        /// Builds a camera-facing quad of size, turned by orientation, around its centre or its
        /// corner at offset, with the UV region and alpha; true when the geometry changed.
        /// </summary>
        public bool RecreateQuad(Rectangle uv, float alpha, Vector2 offset, Vector2 size, Angle orientation, bool centerOriented)
        {
            var origin = centerOriented ? offset - size * 0.5f : offset;
            var corners = new[] { origin, origin + new Vector2(size.X, 0), origin + size, origin + new Vector2(0, size.Y) };
            var vertices = corners.Select(c => { var r = Vector2.Rotate(c, orientation); return new Vector3(r.X, r.Y, 0); }).ToArray();
            bool changed = !vertices.SequenceEqual(Vertices) || Alpha != alpha || Length == 0;
            SetGeometry(vertices, QuadUVs(uv), new[] { 0, 1, 2, 0, 2, 3 }, alpha);
            return changed;
        }

        /// <summary>Builds a quad width by height in the XY plane, centred on offset.</summary>
        public void RecreateXYRect(Rectangle uv, float alpha, Vector2 offset, float width, float height)
        {
            float hw = width / 2, hh = height / 2;
            var vertices = new[] { new Vector3(offset.X - hw, offset.Y - hh, 0), new Vector3(offset.X + hw, offset.Y - hh, 0), new Vector3(offset.X + hw, offset.Y + hh, 0), new Vector3(offset.X - hw, offset.Y + hh, 0) };
            SetGeometry(vertices, QuadUVs(uv), new[] { 0, 1, 2, 0, 2, 3 }, alpha);
        }

        public void UpdateOrientation() { OrientationUpdates++; }

        internal void SetGeometry(Vector3[] vertices, Vector2[] uvs, int[] indices, float alpha)
        {
            Vertices = vertices;
            UVs = uvs;
            Indices = indices;
            Alpha = alpha;
            Length = vertices.Length;
            bounds.min = vertices.Aggregate(new Vector3(float.MaxValue), Vector3.Min);
            bounds.max = vertices.Aggregate(new Vector3(float.MinValue), Vector3.Max);
            State = new MeshState { Attributes = vertices };
        }

        private static Vector2[] QuadUVs(Rectangle uv)
        {
            return new[] { new Vector2(uv.Left, uv.Bottom), new Vector2(uv.Right, uv.Bottom), new Vector2(uv.Right, uv.Top), new Vector2(uv.Left, uv.Top) };
        }
    }

    public partial class MeshComponent
    {
        protected Mesh mesh;
        protected readonly MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
        protected readonly EngineServices engine = EngineServices.Instance;
        protected readonly RenderCommandBuffer _renderCommandBuffer = new RenderCommandBuffer();
        protected readonly RenderCommandBuffer _renderCommandBuffer2 = new RenderCommandBuffer();
        protected Vector2 lastScaleBeforeReRecordingCommandBufferWasAdded = Vector2.One;
        protected Vector2 lastRecordedScale = Vector2.One;
        protected Vector2 size = Vector2.One;
        protected Color32 color = Color32.White;
        protected Angle orientation;
        protected bool centerOriented;
        private OrientedNode node;

        public MeshComponent()
        {
            mesh = new Mesh();
            Mesh = mesh;
        }

        protected OrientedNode orientedNode { get { return node ?? (node = new OrientedNode(GameObject)); } }

        /// <summary>Times the mesh told the renderer that its geometry changed.</summary>
        public int MeshChanges { get; private set; }

        /// <summary>The geometry the component draws.</summary>
        public Mesh Geometry { get { return mesh; } }

        public MaterialPropertyBlock Properties { get { return propertyBlock; } }

        protected void OnMeshChanged()
        {
            Mesh = mesh;
            MeshChanges++;
        }

        /// <summary>
        /// A nine-slice grid: four columns and four rows of vertices, the outer ones border wide,
        /// the middle cells stretched to fill size; nine quads.
        /// </summary>
        protected static void Create3x3SliceMesh(out Mesh mesh, Rectangle uv, float alpha, Vector2 offset, Vector2 size, Vector2 border)
        {
            mesh = new Mesh();
            var xs = new[] { 0f, border.X, size.X - border.X, size.X };
            var ys = new[] { 0f, border.Y, size.Y - border.Y, size.Y };
            var vertices = new List<Vector3>();
            var uvs = new List<Vector2>();
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                {
                    vertices.Add(new Vector3(offset.X + xs[col], offset.Y + ys[row], 0));
                    uvs.Add(new Vector2(uv.Left + uv.Width * col / 3f, uv.Top + uv.Height * row / 3f));
                }
            var indices = new List<int>();
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 3; col++)
                {
                    int i = row * 4 + col;
                    indices.AddRange(new[] { i, i + 1, i + 5, i, i + 5, i + 4 });
                }
            mesh.SetGeometry(vertices.ToArray(), uvs.ToArray(), indices.ToArray(), alpha);
        }

        /// <summary>
        /// Moves the inner grid lines of a nine-slice mesh along one axis (0: X, 1: Y) to value.X and
        /// value.Y; the other axis is left as it is.
        /// </summary>
        protected static void Update3x3SliceMeshBounds(ref Mesh mesh, Vector2 value, int axis, int otherAxis)
        {
            if (mesh == null || mesh.Vertices.Length != 16)
                return;
            var vertices = mesh.Vertices.ToArray();
            for (int i = 0; i < 16; i++)
            {
                int line = axis == 0 ? i % 4 : i / 4;
                if (line == 1 || line == 2)
                {
                    float v = line == 1 ? value.X : value.Y;
                    vertices[i] = axis == 0 ? new Vector3(v, vertices[i].Y, 0) : new Vector3(vertices[i].X, v, 0);
                }
            }
            mesh.SetGeometry(vertices, mesh.UVs, mesh.Indices, mesh.Alpha);
        }
    }
}
