/*
 * Holds lists of Item and Category objects that describe reflected members. An Item records a
 * MemberInfo together with a category, a name and an optional target instance. MethodItem and
 * PropertyItem extend Item and keep a strongly typed MethodInfo or PropertyInfo beside the base
 * MemberInfo. The public AddReflection and AddInspectableReflection overloads take either a Type
 * or an object instance plus BindingFlags. Each pair also has a private three-argument counterpart
 * that takes the type, the flags and the instance together.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Reflection
{
    public class ReflectionData
    {
        private readonly List<Item> _items;
        private readonly List<Category> _categories;

        public List<Item> Items { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public List<Category> Categories { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReflectionData() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(Item item) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddReflection(Type type, BindingFlags flags) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddReflection(object instance, BindingFlags flags) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddInspectableReflection(Type type, BindingFlags flags) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddInspectableReflection(object instance, BindingFlags flags) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddReflection(Type type, BindingFlags flags, object instance) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddInspectableReflection(Type type, BindingFlags flags, object instance) { }

        /// <summary>
        /// Binds a MethodInfo to an item. The same reference goes to the base as its MemberInfo and
        /// is also kept here with its full type, so callers can reach method-specific members
        /// without casting.
        /// </summary>
        public class MethodItem : Item
        {
            private readonly MethodInfo _methodInfo;

            /// <summary>
            /// Every argument but methodInfo defaults to null and is passed straight to the Item
            /// constructor. The typed field is assigned only after the base constructor has run.
            /// </summary>
            public MethodItem(MethodInfo methodInfo, string category = null, string name = null, object instance = null)
                : base(methodInfo, category, name, instance)
            {
                _methodInfo = methodInfo;
            }

            /// <summary>
            /// The field is readonly and set once in the constructor, so this returns the same
            /// MethodInfo for the whole life of the item.
            /// </summary>
            public MethodInfo MethodInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return _methodInfo; } }

            /// <summary>
            /// Arguments arrive as one object array, which matches the parameter shape of
            /// MethodInfo.Invoke.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Invoke(object[] parameters) { }
        }

        /// <summary>
        /// Property counterpart of MethodItem: the PropertyInfo goes to the base as its MemberInfo
        /// and is also held in a readonly field with its full type.
        /// </summary>
        public class PropertyItem : Item
        {
            private readonly PropertyInfo _propertyInfo;

            public PropertyItem(PropertyInfo propertyInfo, string category = null, string name = null, object instance = null)
                : base(propertyInfo, category, name, instance)
            {
                _propertyInfo = propertyInfo;
            }

            public PropertyInfo PropertyInfo { [MethodImpl(MethodImplOptions.NoInlining)] get { return _propertyInfo; } }
            public object Value { set {} }
        }

        /// <summary>
        /// Base record for one reflected member. All four properties have private setters, so after
        /// construction only Item's own code can change them, and derived classes cannot.
        /// </summary>
        public class Item
        {
            private string _name;
            private string _category;
            private MemberInfo _memberInfo;
            private object _instance;

            public string Name { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
            public string Category { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
            public MemberInfo MemberInfo { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
            public object Instance { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Item(MemberInfo memberInfo, string category = null, string name = null, object instance = null) { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Destroy() { }
        }

        /// <summary>
        /// Name is write-only from outside, because the property has a setter and no getter.
        /// </summary>
        public class Category
        {
            private string _name;

            public string Name { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Category(string name) { }
        }
    }
}
