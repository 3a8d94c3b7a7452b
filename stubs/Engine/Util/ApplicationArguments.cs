// Stand-in: the engine's command-line argument parsing into an object's fields.
using System;
using System.Globalization;
using System.Reflection;

namespace Ixtarex.Util
{
    /// <summary>Reads "name=value" lines into the public fields and properties of T of those names.</summary>
    public static class ApplicationArguments
    {
        public static T Parse<T>(string text) where T : new()
        {
            var result = new T();
            foreach (var line in (text ?? string.Empty).Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0)
                    continue;
                string name = line.Substring(0, eq).Trim().TrimStart('-'), value = line.Substring(eq + 1).Trim();
                const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
                var field = typeof(T).GetField(name, flags);
                var property = field == null ? typeof(T).GetProperty(name, flags) : null;
                var type = field?.FieldType ?? property?.PropertyType;
                if (type == null)
                    continue;
                var target = Nullable.GetUnderlyingType(type) ?? type;
                object v = target.IsEnum ? Enum.Parse(target, value, true) : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                if (field != null)
                    field.SetValue(result, v);
                else if (property.CanWrite)
                    property.SetValue(result, v);
            }
            return result;
        }
    }
}
