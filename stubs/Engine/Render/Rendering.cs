// Stand-in: the engine's renderer types. They keep the values set on them and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Ixtarex.Templates;

namespace Ixtarex.Templates
{
    public enum PixelFormat { Rgba, Rgb, R8, RG16F, Rgba16F, Rgba32F, A8R8G8B8, R16F, A32R32G32B32F }
    public enum DepthFormat { None, Depth16, Depth24, Depth24S8 }
    public enum PrimitiveType { PointList, LineList, LineStrip, TriangleList, TriangleStrip, LINELIST = LineList }
}

namespace Ixtarex.Engine
{
    public enum CullMode { None, Front, Back }
    public enum Blend { Zero, One, SrcAlpha, InvSrcAlpha }
    public enum BlendFunction { Add }

    /// <summary>A blend state; Opaque (the default) leaves blending off.</summary>
    public struct BlendMode
    {
        public bool Enabled;
        public Blend SourceBlend;
        public Blend DestBlend;
        public BlendFunction Function;

        public static readonly BlendMode Opaque = default(BlendMode);
        public static readonly BlendMode Alpha = new BlendMode { Enabled = true, SourceBlend = Blend.SrcAlpha, DestBlend = Blend.InvSrcAlpha, Function = BlendFunction.Add };
    }
    public enum RenderFilter { NoFilter, Opaque, Transparent }
    public enum VertexAttributes { Position0, Position1, Position2, Normal, Color, Tangent }

    public partial class Texture
    {
        private static int nextHandle = 1;

        public Texture(string name, int width = 0, int height = 0)
        {
            Name = name;
            Width = width;
            Height = height;
            Handle = (IntPtr)nextHandle++;
        }

        public string Name { get; set; }
        public int Width { get; }
        public int Height { get; }
        public IntPtr Handle { get; }
    }

    public partial class RenderTarget : IDisposable
    {
        private static int count;

        /// <summary>The screen: the device's display, 1280 by 720.</summary>
        public static RenderTarget ScreenRenderTarget { get; } = new RenderTarget(1280, 720, PixelFormat.Rgba, DepthFormat.Depth24S8);

        public RenderTarget(int width, int height, PixelFormat format, DepthFormat depth)
        {
            Width = width;
            Height = height;
            Format = format;
            DepthFormat = depth;
            ColorTexture = new Texture("RenderTarget" + (++count), width, height);
        }

        public int Width { get; }
        public int Height { get; }
        public PixelFormat Format { get; }
        public DepthFormat DepthFormat { get; }
        public Texture ColorTexture { get; }
        public bool Disposed { get; private set; }

        public void Dispose() { Disposed = true; }
    }

    /// <summary>A named shader parameter of a material.</summary>
    public partial struct MaterialParameter
    {
        /// <summary>Compared with null: whether the parameter has no material (the shared globals always have one).</summary>
        public static bool operator ==(MaterialParameter parameter, object other) { return other is null ? parameter.material == null : parameter.Equals(other); }
        public static bool operator !=(MaterialParameter parameter, object other) { return !(parameter == other); }
        public override bool Equals(object obj) { return obj is MaterialParameter p && p.material == material && p.name == name; }
        public override int GetHashCode() { return System.HashCode.Combine(material, name); }

        private readonly Material material;
        private readonly string name;

        internal MaterialParameter(Material material, string name)
        {
            this.material = material;
            this.name = name;
        }

        public bool IsValid { get { return material != null && material.Parameters.ContainsKey(name); } }

        public Texture GetTexture()
        {
            return material.Parameters.TryGetValue(name, out var v) ? v as Texture : null;
        }

        public void SetValueTexture(IntPtr handle)
        {
            material.Parameters[name] = handle;
        }
    }

    public partial class Material
    {
        /// <summary>Parameter values by name; a file's parameters start unset.</summary>
        public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

        public string Name { get; set; }
        public string FileName { get; set; }
        public string Technique { get; set; }
        public CullMode CullMode { get; set; } = CullMode.Back;
        public BlendMode BlendMode { get; set; }
        public bool DepthWriteEnabled { get; set; } = true;
        public bool DepthTestEnabled { get; set; } = true;

        public static Material FromFile(string fileName, string technique)
        {
            return new Material { FileName = fileName, Technique = technique, Name = technique };
        }

        public MaterialParameter GetParameter(string name)
        {
            return new MaterialParameter(this, name);
        }
    }

    public partial class MaterialComponent : Component
    {
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public string FileName { get; set; }
        public Material Material { get; set; } = new Material();
        public string Technique { get; set; }
        public string Name { get; set; }

        public void SetPropertyValue(string name, object value)
        {
            Properties[name] = value;
        }
    }

    public partial class MeshPart<T> where T : struct
    {
        public Material Material { get; set; }
        public PrimitiveType PrimitiveType { get; set; }
        public int PrimitiveCount { get; set; }
        public T[] Vertices { get; private set; }
        public int[] Indices { get; private set; }

        public void SetVertices(T[] vertices) { Vertices = vertices.ToArray(); }
        public void SetIndices(int[] indices) { Indices = indices.ToArray(); }
    }

    /// <summary>A mesh has the bounds that visibility culling tests (IBounded).</summary>
    public partial class MeshComponent : Component, IBounded
    {
        private readonly Dictionary<VertexAttributes, Array> vertexData = new Dictionary<VertexAttributes, Array>();
        private readonly HashSet<VertexAttributes> unshared = new HashSet<VertexAttributes>();

        public readonly List<object> Parts = new List<object>();

        /// <summary>Gives this mesh its own copy of an attribute's data, so changes don't reach shared meshes.</summary>
        public void UnsharedVertexAttribute(VertexAttributes attribute)
        {
            unshared.Add(attribute);
        }

        public T[] GetAllVertexData<T>(VertexAttributes attribute) where T : struct
        {
            return vertexData.TryGetValue(attribute, out var data) ? ((T[])data).ToArray() : new T[0];
        }

        public void SetAllVertexData<T>(VertexAttributes attribute, T[] data) where T : struct
        {
            vertexData[attribute] = data.ToArray();
        }

        public MeshPart<T> AddPart<T>(PrimitiveType type, int vertexCount, int indexCount) where T : struct
        {
            var part = new MeshPart<T> { PrimitiveType = type };
            Parts.Add(part);
            return part;
        }
    }

    public partial class CameraComponent : Component
    {
        public float AspectRatio { get; set; } = 16f / 9f;
        public bool IsOrthogonal { get; set; }
        public float Near { get; set; } = 0.1f;
        public float Far { get; set; } = 1000f;
        public float Magnification { get; set; } = 1f;
    }
}
