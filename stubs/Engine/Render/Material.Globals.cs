// Stand-in: the engine's global shader parameters (values that every material sees, by name). They keep
// the values set; nothing is drawn.
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public partial class Material
    {
        /// <summary>The global parameters' values by name.</summary>
        public static readonly Dictionary<string, object> GlobalParameters = new Dictionary<string, object>();

        public static GlobalMaterialParameter GetGlobalParameter(string name)
        {
            return new GlobalMaterialParameter(name);
        }
    }

    public class GlobalMaterialParameter
    {
        public GlobalMaterialParameter(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void SetValue(Vector4 value)
        {
            lock (Material.GlobalParameters)
                Material.GlobalParameters[Name] = value;
        }
    }
}
