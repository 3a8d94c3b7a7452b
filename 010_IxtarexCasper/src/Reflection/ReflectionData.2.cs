/*
 * Gathers the methods and properties of a type or object through reflection into a flat list of
 * items. Each item remembers its member, display name, category and target instance, and the
 * distinct categories seen are collected alongside. Static factories create and fill an instance;
 * the inspectable variants keep only members marked with InspectableAttribute, or all members when
 * the type itself is marked. Property items read and write through PropertyInfo on their instance,
 * and method items invoke through MethodInfo, so a null instance suits static members.
 * FilterByCategory narrows the list into a new data set sharing the same item objects, and Clear
 * destroys items before dropping them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Util;

namespace Ixtarex.Casper.Reflection
{
    public class ReflectionData
    {
        #region STATIC

        /// <summary>
        /// With a Type and no instance, items hold a null Instance, which reflection accepts only
        /// for static members.
        /// </summary>
        public static ReflectionData GetData(Type type, BindingFlags flags)
        {
            var info = new ReflectionData();
            info.AddReflection(type, flags);
            return info;
        }

        /// <summary>
        /// Defaults to public and non-public instance members of the object's runtime type.
        /// </summary>
        public static ReflectionData GetData(Object instance, BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
        {
            var info = new ReflectionData();
            info.AddReflection(instance, flags);
            return info;
        }

        public static ReflectionData GetInspectableData(Type type, BindingFlags flags)
        {
            var info = new ReflectionData();
            info.AddInspectableReflection(type, flags);
            return info;
        }

        public static ReflectionData GetInspectableData(Object instance, BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
        {
            var info = new ReflectionData();
            info.AddInspectableReflection(instance, flags);
            return info;
        }
        
        /// <summary>
        /// Scans every type in each assembly returned by MoreReflection.GetApplicationAssemblies
        /// for static members of marked types and for marked static members, all collected into one
        /// data set.
        /// </summary>
        public static ReflectionData GetAllStaticInspectableData()
        {
            var info = new ReflectionData();
            var assemblies = MoreReflection.GetApplicationAssemblies();
            foreach(var assembly in assemblies)
            {
                // Assembly.GetTypes throws ReflectionTypeLoadException if any type fails to load,
                // which stops the whole scan.
                var types = assembly.GetTypes();
                foreach(var type in types)
                {
                    info.AddInspectableReflection(type, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
                }
            }
            return info;
        }

        #endregion

        public List<Item> Items { get; } = new List<Item>();
        public List<Category> Categories { get; } = new List<Category>();

        public ReflectionData()
        {
            Categories.Add(new Category(null)); // null == no filter
        }

        public ReflectionData FilterByCategory(string category)
        {
            // A null category returns this same instance rather than a copy.
            if (category == null) return this;

            var data = new ReflectionData();
            // The result shares item objects with this data, so Clear on either one destroys items
            // the other still lists.
            foreach (var item in Items.Where(item => item.Category == category)) data.AddItem(item);
            return data;
        }

        public void AddItem(Item item)
        {
            Items.Add(item);

            // Each distinct category name is added once; items with a null category match the null
            // entry from the constructor and add none. For example, items in categories A, A and B
            // leave Categories as null, A, B.
            if (Categories.Find((Category category) => { return category.Name == item.Category; }) == null)
                Categories.Add(new Category(item.Category));
        }

        public void AddReflection(Type type, BindingFlags flags)
        {
            AddReflection(type, flags, null);
        }

        public void AddReflection(object instance, BindingFlags flags)
        {
            // The instance must not be null, since its runtime type is read here.
            AddReflection(instance.GetType(), flags, instance);
        }

        public void AddInspectableReflection(Type type, BindingFlags flags)
        {
            var attribute = type.GetCustomAttributes(typeof(InspectableAttribute), true).FirstOrDefault();
            // A marked type contributes every member that matches the flags; the call after it
            // then adds members carrying their own attribute, using that attribute's category and
            // name.
            if (attribute is InspectableAttribute) AddReflection(type, flags);
            
            AddInspectableReflection(type, flags, null);
        }

        public void AddInspectableReflection(object instance, BindingFlags flags)
        {
            var type = instance.GetType();
            var attribute = type.GetCustomAttributes(typeof(InspectableAttribute), true).FirstOrDefault();
            if (attribute is InspectableAttribute) AddReflection(type, flags, instance);
            
            AddInspectableReflection(type, flags, instance);
        }

        /// <summary>
        /// Items are destroyed and then removed, so afterwards Items is empty and the data can be
        /// filled again.
        /// </summary>
        public void Clear()
        {
            // The constructor always adds the null category, so Count is at least one and
            // RemoveRange never gets a negative count.
            Categories.RemoveRange(1, Categories.Count - 1); // remove all but the first category (null)
            foreach(Item item in Items) item.Destroy();
            Items.Clear();
        }
        
        private void AddReflection(Type type, BindingFlags flags, object instance)
        {
            // IsSpecialName excludes property accessors, event accessors and operator methods,
            // which would otherwise appear as separate method items.
            var methods = type.GetMethods(flags).Where(m => !m.IsSpecialName);
            // Members added here get no category and keep their own names.
            foreach (var method in methods) AddItem(new MethodItem(method, null, null, instance));

            var properties = type.GetProperties(flags);
            
            foreach (var property in properties) AddItem(new PropertyItem(property, null, null, instance));
        }

        private void AddInspectableReflection(Type type, BindingFlags flags, object instance)
        {
            var methods = type.GetMethods(flags).Where(m => !m.IsSpecialName);
            foreach (var method in methods)
            {
                // Attributes are looked up including inherited ones; members without one are
                // skipped.
                var inspectable = method.GetCustomAttributes(typeof(InspectableAttribute), true).FirstOrDefault() as InspectableAttribute;
                if (inspectable is null) continue;
                // A null attribute Name falls back to the member name in Item's constructor.
                AddItem(new MethodItem(method, inspectable.Category, inspectable.Name, instance));
            }

            var properties = type.GetProperties(flags);
            foreach (var property in properties)
            {
                var inspectable = property.GetCustomAttributes(typeof(InspectableAttribute), true).FirstOrDefault() as InspectableAttribute;
                if (inspectable is null) continue;
                AddItem(new PropertyItem(property, inspectable.Category, inspectable.Name, instance));
            }
        }


        #region CLASSES

        public class MethodItem : Item
        {
            public MethodInfo MethodInfo { get; }

            public MethodItem(MethodInfo methodInfo, string category = null, string name = null, object instance = null) : base(methodInfo, category, name, instance)
            {
                MethodInfo = methodInfo;
            }

            public void Invoke(object[] parameters)
            {
                // Instance is null for static methods; the parameters must match the method's
                // signature, or reflection throws.
                MethodInfo.Invoke(Instance, parameters);
            }
        }

        public class PropertyItem : Item
        {
            public PropertyInfo PropertyInfo { get; }
            
            public PropertyItem(PropertyInfo propertyInfo, string category = null, string name = null, object instance = null) : base(propertyInfo, category, name, instance)
            {
                PropertyInfo = propertyInfo;
            }

            public object Value
            {
                get
                {
                    // The value is read on each access, so rows show the current value rather than
                    // a snapshot.
                    return PropertyInfo.GetValue(Instance);
                }
                set
                {
                    // The value must be assignable to the property type; reflection throws
                    // otherwise.
                    PropertyInfo.SetValue(Instance, value);
                }
            }
        }

        public class Item
        {
            public string Name { get; private set; }
            public string Category { get; private set; }
            public MemberInfo MemberInfo { get; private set; }
            public object Instance { get; private set; }

            public Item(MemberInfo memberInfo, string category = null, string name = null, object instance = null)
            {
                MemberInfo = memberInfo;
                // With no name given, the member's own name is shown.
                Name = name ?? memberInfo.Name;
                Category = category;
                Instance = instance;
            }

            /// <summary>
            /// Releases the references to the member and the instance; afterwards Value and Invoke
            /// would dereference null.
            /// </summary>
            public void Destroy()
            {
                MemberInfo = null;
                Name = null;
                Category = null;
                Instance = null;
            }
        }

        public class Category
        {
            public string Name { get; set; }

            public Category(string name)
            {
                Name = name;
            }
        }

        #endregion
    }
}
