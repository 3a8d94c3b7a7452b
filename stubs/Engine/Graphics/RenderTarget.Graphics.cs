// Stand-in: the render target and texture members that the post-process components call. They
// keep their values (size, format, depth, tag) and draw nothing.
using System;
using System.Collections.Generic;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public enum TextureType { Type2D, Type3D, Cube }

    public enum Memory { No, Yes }

    public partial class RenderTarget
    {
        private Texture texture;

        /// <summary>A pooled buffer of the given size and layout.</summary>
        public static RenderTarget GetBuffer(int width, int height, int depth, PixelFormat format, bool useMultisampling, bool useMipMaps, bool automaticResolve)
        {
            return new RenderTarget(width, height, format, DepthFormat.None) { Depth = depth, UseMultisampling = useMultisampling, UseMipMaps = useMipMaps, AutomaticResolve = automaticResolve };
        }

        public static RenderTarget GetBuffer(int width, int height, int depth, PixelFormat format, bool useMipMaps, bool automaticResolve)
        {
            return GetBuffer(width, height, depth, format, false, useMipMaps, automaticResolve);
        }

        public static RenderTarget GetBuffer(int width, int height, int depth, PixelFormat format, Memory memory)
        {
            return GetBuffer(width, height, depth, format, false, false, false);
        }

        public string Name { get; set; }

        /// <summary>Colour layers of the target (1 for a plain 2D target).</summary>
        public int Depth { get; set; } = 1;
        public bool UseMultisampling { get; set; }
        public bool UseMipMaps { get; set; }
        public bool AutomaticResolve { get; set; }
        public object Tag { get; set; }

        public Texture Texture
        {
            get { return texture ?? ColorTexture; }
            set { texture = value; }
        }

        public Texture Color { get { return Texture; } }

        /// <summary>The target's pixels as the device would read them back.</summary>
        public Surface Surface { get; } = new Surface();
    }

    /// <summary>The pixels of a render target; the stand-in renders nothing, so they stay zero.</summary>
    public partial class Surface
    {
        public float[] Values = new float[0];

        public void CopyInto(object region, float[] destination)
        {
            Array.Copy(Values, destination, System.Math.Min(Values.Length, destination.Length));
        }

        public void CopyOnto(Surface other)
        {
            other.Values = (float[])Values.Clone();
        }
    }

    /// <summary>A colour in blue, green, red, alpha byte order, packed in one value.</summary>
    public struct ColorBGRA
    {
        public uint Value;

        public ColorBGRA(uint value) { Value = value; }
    }

    /// <summary>The smallest and largest value of a texture.</summary>
    public struct TextureStats
    {
        public float Min;
        public float Max;
    }

    public static class TextureExtensions
    {
        /// <summary>A handle to the texture for a shader parameter; none for no texture.</summary>
        public static Texture Ref(this Texture texture) { return texture; }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(string name, int width = 0, int height = 0) : base(name, width, height) { }
    }

    public partial class Texture : IDisposable
    {
        public Texture(string fileName, string path, TextureType type, PixelFormat format) : this(fileName)
        {
            Path = path;
            Type = type;
            Format = format;
        }

        public Texture(int width, int height, TextureType type, PixelFormat format, Memory memory, ColorBGRA[] data)
            : this("Texture" + width + "x" + height, width, height)
        {
            Type = type;
            Format = format;
            Data = data;
        }

        public Texture(int width, int height, int depth, PixelFormat format, bool useMipMaps, Memory memory)
            : this("Texture" + width + "x" + height, width, height)
        {
            Format = format;
        }

        public string Path { get; }
        public TextureType Type { get; }
        public PixelFormat Format { get; }
        public ColorBGRA[] Data { get; }

        /// <summary>The texture as sampled in linear colour space; the same object here.</summary>
        public object LinearTexture { get { return IsDisposed ? null : this; } }

        public bool IsDisposed { get; private set; }

        public static Texture CreateTexture1x1(Color color)
        {
            return new Texture(1, 1, TextureType.Type2D, PixelFormat.A8R8G8B8, Memory.Yes, new[] { new ColorBGRA((uint)color) });
        }

        /// <summary>The value range of a texture; one that holds no pixel data reads as all zero.</summary>
        public static TextureStats GetStats(Texture2D texture)
        {
            return new TextureStats();
        }

        public void Dispose() { IsDisposed = true; }
    }
}
