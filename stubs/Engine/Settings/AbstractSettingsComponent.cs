// Stand-in: the engine's settings component base. The engine's template loader applies each value
// through the component's property setter (Apply); values of properties marked ExportSettings are
// also kept, by property, for the settings exporter.
using System;
using System.Collections.Generic;
using System.Reflection;
using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
    public abstract partial class AbstractSettingsComponent : Component
    {
        /// <summary>The values applied to exported properties, by property.</summary>
        public Dictionary<PropertyInfo, object> ExportedValues { get; } = new Dictionary<PropertyInfo, object>();

        /// <summary>Sets the named property to value, as a settings template would.</summary>
        public void Apply(string propertyName, object value)
        {
            var property = GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
            if (property == null || property.SetMethod == null)
                throw new ArgumentException("No settable property " + propertyName + " on " + GetType().Name, nameof(propertyName));
            property.SetValue(property.SetMethod.IsStatic ? null : this, value);
            if (property.GetCustomAttribute<ExportSettingsAttribute>() != null)
                ExportedValues[property] = value;
        }
    }
}
