// Stand-in: the material members that the post-process and sprite components call. A material
// keeps every parameter value set on it (Parameters) and draws nothing.
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public partial class Material : IDisposable
    {
        public Material() { }

        public Material(string fileName, Originality originality)
        {
            FileName = fileName;
            Name = fileName;
        }

        /// <summary>Raised when the material's file data changes; the stand-in's files never change.</summary>
        public event Action DataChanged;

        public bool IsDataChanged { get; set; }

        public bool Disposed { get; private set; }

        public bool Valid { get { return !Disposed; } }

        /// <summary>The shader's reflection data, handed to draws with the material.</summary>
        public object Reflect { get { return this; } }

        public Texture Texture { get { return Get<Texture>("Texture"); } set { Parameters["Texture"] = value; } }
        public Texture Texture0 { get { return Get<Texture>("Texture0"); } set { Parameters["Texture0"] = value; } }
        public Texture Texture1 { get { return Get<Texture>("Texture1"); } set { Parameters["Texture1"] = value; } }
        public Texture Texture2 { get { return Get<Texture>("Texture2"); } set { Parameters["Texture2"] = value; } }

        /// <summary>The target the material's pass renders to, where one is bound.</summary>
        public RenderTarget RenderTarget { get; set; }

        public static Material Create(Device device, string fileName)
        {
            return new Material { FileName = fileName, Name = fileName };
        }

        public void SetParameterValue(string name, object value)
        {
            Parameters[name] = value;
        }

        public void SetParameterValue(string name, object value, bool asVector)
        {
            Parameters[name] = value;
        }

        /// <summary>Sets an array parameter from size bytes of floats starting at first.</summary>
        public unsafe void SetParameterValue(string name, ref float first, int size)
        {
            var values = new float[size / sizeof(float)];
            fixed (float* p = &first)
            {
                for (int i = 0; i < values.Length; i++)
                    values[i] = p[i];
            }
            Parameters[name] = values;
        }

        public void SetParamValue(string name, object value)
        {
            Parameters[name] = value;
        }

        public bool GetParamValue<T>(string name, out T value)
        {
            if (Parameters.TryGetValue(name, out var v) && v is T t)
            {
                value = t;
                return true;
            }
            value = default(T);
            return false;
        }

        public void Unset(string name)
        {
            Parameters.Remove(name);
        }

        public void Dispose() { Disposed = true; }

        private T Get<T>(string name) where T : class
        {
            return Parameters.TryGetValue(name, out var v) ? v as T : null;
        }
    }
}
