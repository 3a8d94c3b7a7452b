// Stand-in: the engine's small helpers that the render-side components call (resource release,
// lazy creation, render layer names, real time, file paths). They do the plain work their names say.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
    /// <summary>The names of the render layers that post processes run in.</summary>
    public static class RenderLayers
    {
        public const string PostProcess = "PostProcess";
        public const string Mist = "Mist";
        public const string DoF = "DoF";
    }

    /// <summary>Releases a resource and clears the reference to it.</summary>
    public static class SCollect
    {
        public static void Clear<T>(ref T value) where T : class
        {
            (value as IDisposable)?.Dispose();
            value = null;
        }
    }

    /// <summary>Keeps disposables per owner until the owner releases them all.</summary>
    public static class DisposeManager
    {
        private static readonly ConditionalWeakTable<object, List<object>> lists = new ConditionalWeakTable<object, List<object>>();

        public static void AddDisposableToList(object owner, params object[] disposables)
        {
            lists.GetOrCreateValue(owner).AddRange(disposables);
        }

        public static void RemoveDisposables(object owner)
        {
            if (!lists.TryGetValue(owner, out var list))
                return;
            foreach (var d in list)
            {
                if (d is IDisposable disposable)
                    disposable.Dispose();
                else if (d is System.Collections.IDictionary dict)
                    foreach (var v in dict.Values)
                        (v as IDisposable)?.Dispose();
            }
            lists.Remove(owner);
        }
    }

    /// <summary>Small counting and creation helpers of the renderer.</summary>
    public static class CHelpers
    {
        /// <summary>value while previous equals current, else -1 (to be computed again).</summary>
        public static int Repitition(int value, int previous, int current)
        {
            return previous == current ? value : -1;
        }

        /// <summary>value, repeating the last index below count for every value past it.</summary>
        public static int Repitition(int value, int count)
        {
            return System.Math.Min(value, count - 1);
        }

        /// <summary>Creates value when it is null; false when it could not be made.</summary>
        public static bool TryInit<T>(ref T value, Func<T> create) where T : class
        {
            if (value == null)
                value = create();
            return value != null;
        }

        /// <summary>The share of a full step (max) that deltaTime seconds make, at one step per second.</summary>
        public static float GetStepValueUshort(float deltaTime, ushort max)
        {
            return System.Math.Min(1f, deltaTime) * max / ushort.MaxValue;
        }
    }

    /// <summary>Keeps the shader state of the device around a block of draws.</summary>
    public static class ShaderSave
    {
        public static IDisposable Enter() { return new Scope(); }

        private class Scope : IDisposable
        {
            public void Dispose() { }
        }
    }

    /// <summary>Time since the program started, not scaled or paused.</summary>
    public static class RealTime
    {
        private static readonly Stopwatch watch = Stopwatch.StartNew();

        public static float ElapsedSeconds { get { return (float)watch.Elapsed.TotalSeconds; } }
    }

    /// <summary>Where a resource comes from; the program's own data.</summary>
    public class Originality
    {
        public static readonly Originality Instance = new Originality();
    }

    /// <summary>Finds the files of the program's data.</summary>
    public static class Servicer
    {
        public static string DataRoot = AppContext.BaseDirectory;

        public static string GetFilePath(string name, int flags)
        {
            return Path.Combine(DataRoot, name ?? "");
        }
    }

    /// <summary>On-screen debug text of the engine, kept in Lines.</summary>
    public class OutputText
    {
        public static readonly OutputText Instance = new OutputText();

        public readonly List<string> Lines = new List<string>();

        public void AddInfo(string text) { Lines.Add(text); }
    }

    /// <summary>The engine's start-up switches.</summary>
    public static partial class Main
    {
        public static bool LogDebugInfo;
    }
}
