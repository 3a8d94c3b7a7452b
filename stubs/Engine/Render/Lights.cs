// Stand-in: the engine's light components (point and directional lights with their colour, intensity and use), the
// shadow map with the light that casts it, the technique map (which shader technique the renderer draws with), and
// the materials' global shader parameters. The renderer draws nothing; the values are kept as set.
using System.Linq;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
    public abstract class LightComponent : Component
    {
        public enum Usage
        {
            LEVEL_LIGHT,
        }

        public Usage LightUsage { get; set; }
        public Color LightColor { get; set; } = Color.White;
        public float LightIntensity { get; set; } = 1f;

        public float GetLightIntensity() { return LightIntensity; }
        public void SetLightIntensity(float intensity) { LightIntensity = intensity; }
        public Color GetLightColor() { return LightColor; }
        public void SetLightColor(Color color) { LightColor = color; }
    }

    public class PointLightComponent : LightComponent
    {
        public float LightRadius { get; set; } = 1f;
    }

    public class DirectionalLightComponent : LightComponent
    {
        /// <summary>The object's up axis, as a direction (w 0).</summary>
        public Vector4 Direction
        {
            get { var up = GameObject != null ? GameObject.Up : Vector3.Up; return new Vector4(up.X, up.Y, up.Z, 0f); }
        }
    }

    public class ShadowMapComponent : Component
    {
        public DirectionalLightComponent Light { get; set; }
    }

    /// <summary>The technique the renderer draws the world with (e.g. "EditLightmaps.Editor" in the lightmap editor).</summary>
    public class TechniqueMapManager
    {
        public string Current { get; set; }
    }

    public static class WorldLightingExtensions
    {
        private static readonly ConditionalWeakTable<World, TechniqueMapManager> techniqueMaps = new ConditionalWeakTable<World, TechniqueMapManager>();

        public static ShadowMapComponent GetShadowMap(this World world)
        {
            return world.EnumerateActiveComponents<ShadowMapComponent>().FirstOrDefault();
        }

        public static TechniqueMapManager GetTechniqueMapManager(this World world)
        {
            return techniqueMaps.GetOrCreateValue(world);
        }
    }

    public partial class Material
    {
        /// <summary>The parameters every material shares.</summary>
        public static readonly Material Globals = new Material { Name = "Globals" };

        /// <summary>A global parameter (an object, which the code compares with null).</summary>
        public static GlobalMaterialParameter GetGlobalParameter(string name)
        {
            return new GlobalMaterialParameter(Globals.GetParameter(name));
        }
    }

    public class GlobalMaterialParameter
    {
        private MaterialParameter parameter;

        internal GlobalMaterialParameter(MaterialParameter parameter)
        {
            this.parameter = parameter;
        }

        public object Value { get { return parameter.Value; } }

        public void SetValue(object value)
        {
            parameter.SetValue(value);
        }
    }

    public partial struct MaterialParameter
    {
        public object Value { get { return material.Parameters.TryGetValue(name, out var v) ? v : null; } }

        public void SetValue(object value)
        {
            material.Parameters[name] = value;
        }
    }
}
