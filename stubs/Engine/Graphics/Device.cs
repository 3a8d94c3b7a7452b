// Stand-in: the engine's graphics device and its draw context. The context records each draw
// (technique, material, source and target) in Draws and renders nothing.
using System;
using System.Collections.Generic;
using Ixtarex.Templates;

namespace Ixtarex.Engine
{
    public enum RenderState { CullMode, ZEnable, AlphaBlendEnable }

    public enum DepthMode { Standard, ReverseZ }

    /// <summary>What a temporary render target is made with.</summary>
    public class RenderTargetParams
    {
        public string Name;
        public int Width;
        public int Height;
        public PixelFormat Format;
    }

    /// <summary>One draw that reached the device.</summary>
    public class DrawCall
    {
        public object Owner;
        public string Technique;
        public Material Material;
        public object Source;
        public RenderTarget Target;
        public Dictionary<string, object> Parameters;
    }

    public interface IDeviceBuffer
    {
        void Draw(object owner, string technique, Material material, object reflect, Texture source, RenderTarget target, object viewport, bool clear, RenderInfo renderInfo);
        void Draw(object owner, string technique, Material material, object reflect, RenderTarget source, RenderTarget target, object viewport, bool clear, RenderInfo renderInfo);
        void SetRenderState(RenderState state, uint value);
        void SetRenderTargets(RenderTarget target);
    }

    public partial class Device
    {
        private static readonly DeviceContext context = new DeviceContext();
        private readonly List<RenderTarget> temporalTargets = new List<RenderTarget>();

        public static readonly Device Default = new Device();

        public static IDeviceBuffer Context { get { return context; } }

        /// <summary>The draws the context has received, oldest first.</summary>
        public static List<DrawCall> Draws { get { return context.Draws; } }

        public static Action EndSceneCallback { get; set; }

        public static float[] EndSceneExposureValues { get; } = new float[4];

        public Texture DefaultPerlinTexture { get; } = new Texture("DefaultPerlin", 256, 256);

        public T LoadResource<T>(string path) where T : Texture
        {
            return path == null ? null : (T)(Texture)new Texture2D(path);
        }

        public RenderTarget GetTemporal2DRenderTarget(RenderTargetParams p)
        {
            var rt = RenderTarget.GetBuffer(p.Width, p.Height, 1, p.Format, false, false, false);
            rt.Name = p.Name;
            rt.Texture = new Texture2D(p.Name, p.Width, p.Height);
            temporalTargets.Add(rt);
            return rt;
        }

        public void ReleaseTemporal2DRenderTarget(RenderTarget rt)
        {
            temporalTargets.Remove(rt);
        }

        private class DeviceContext : IDeviceBuffer
        {
            public readonly List<DrawCall> Draws = new List<DrawCall>();
            public readonly Dictionary<RenderState, uint> States = new Dictionary<RenderState, uint>();

            public void Draw(object owner, string technique, Material material, object reflect, Texture source, RenderTarget target, object viewport, bool clear, RenderInfo renderInfo)
            {
                Record(owner, technique, material, source, target);
            }

            public void Draw(object owner, string technique, Material material, object reflect, RenderTarget source, RenderTarget target, object viewport, bool clear, RenderInfo renderInfo)
            {
                Record(owner, technique, material, source, target);
            }

            /// <summary>Records the draw; the material's pass is bound to the target it renders to.</summary>
            private void Record(object owner, string technique, Material material, object source, RenderTarget target)
            {
                material.RenderTarget = target;
                Draws.Add(new DrawCall { Owner = owner, Technique = technique, Material = material, Source = source, Target = target, Parameters = new Dictionary<string, object>(material.Parameters) });
            }

            public void SetRenderState(RenderState state, uint value) { States[state] = value; }

            public void SetRenderTargets(RenderTarget target) { }
        }
    }

    public abstract partial class Component
    {
        /// <summary>The graphics device the component draws with.</summary>
        public Device Device { get { return Device.Default; } }
    }

    // The device's input side the help pages read: the platform kinds, the default gamepad and the "spelling"
    // (model code) of a gamepad, which the platform reports (0 until it does).
    public partial class Device
    {
        public enum Platform
        {
            cUnknown,
            cWindows64,
            cMac,
            cTouch,
            cWin,
            cTvOS
        }

        /// <summary>A gamepad the device knows, by its id.</summary>
        public class Gamepad
        {
            public int ID { get; set; }

            /// <summary>The model code the platform gives (0: none).</summary>
            public int Spelling { get; set; }
        }

        public Gamepad DefaultGamepad { get; set; } = new Gamepad();

        /// <summary>The model code the platform gave for the gamepad (0: none given).</summary>
        public int GetInputSpelling(int gamepadId)
        {
            return DefaultGamepad != null && DefaultGamepad.ID == gamepadId ? DefaultGamepad.Spelling : 0;
        }
    }
}
