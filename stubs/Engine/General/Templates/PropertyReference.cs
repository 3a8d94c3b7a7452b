// Stand-in: the engine template system's reference to one named property of an object; a local value set through
// it is written to that property.
using System.Reflection;

namespace Ixtarex.Templates
{
    public class PropertyReference
    {
        private readonly object target;
        private readonly PropertyInfo property;

        public PropertyReference(object target, string propertyName)
        {
            this.target = target;
            property = target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public void SetLocalValue(object value)
        {
            property.SetValue(target, value);
        }
    }
}
