/*
 * Lets code register extra methods and properties to show in the world explorer, next to the
 * world's own objects. Registrations are kept in _dynamicItems, keyed by target object, or by
 * declaring type for static members. Each registration triggers a row rebuild if the explorer has
 * a Stage. During an update, AddDynamicItems turns each key into one row whose ReflectionData
 * lists that key's members. The display options either rebuild the controls list or only re-run
 * FilterItems, and Destroy drops the static instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;

namespace SharedComponents.UserInterface.Diagnostics.WorldExplorer
{
    using Component = Ixtarex.Engine.Component;

    /// <summary>
    /// What the other version of the explorer (WorldExplorer.cs) adds: its options, the methods and
    /// properties that code adds to it (one row per target, after the world's rows), and Destroy.
    /// </summary>
    public partial class WorldExplorer
    {
        private bool _autoSetPropertiesOnChange;
        private bool _showMethodsBeforeProperties;
        private bool _orderAlphabetically = true;

        /// <summary>
        /// Members added through AddMethod and AddProperty, by target. Rows are made anew from them on
        /// each update, since hiding the explorer clears the rows' data.
        /// </summary>
        private readonly Dictionary<object, List<(MemberInfo member, string name, string category)>> _dynamicItems =
            new Dictionary<object, List<(MemberInfo member, string name, string category)>>();

        /// <summary>
        /// Destroy the world explorer: the next access builds a fresh one.
        /// </summary>
        public static void Destroy()
        {
            // Remove runs only when an instance exists, and _instance is cleared afterwards, so a
            // second Destroy does nothing.
            if (_instance != null)
            {
                Remove();
                _instance = null;
            }
        }

        /// <summary>
        /// Property controls set their property as soon as their value changes, with no confirmation.
        /// </summary>
        public bool AutoSetPropertiesOnChange
        {
            get => _autoSetPropertiesOnChange;
            set
            {
                // Returning early on an unchanged value avoids needlessly replacing the pane's
                // controls list.
                if (_autoSetPropertiesOnChange == value)
                    return;
                _autoSetPropertiesOnChange = value;
                // The list is rebuilt because the confirmation behaviour is fixed when a
                // ControlsList is constructed; its second argument is the inverse of this option.
                // The width comes from the text input and the font size from the explorer.
                _controlList = new ControlsList(0, !value, _textInput.Width, FontSize);
                _controlPane.Content = _controlList;
                // Refilters so that the newly created list shows the current items.
                FilterItems();
            }
        }

        public bool ShowMethodsBeforeProperties
        {
            get => _showMethodsBeforeProperties;
            set
            {
                // Unlike AutoSetPropertiesOnChange, these setters refilter even when the value has
                // not changed.
                _showMethodsBeforeProperties = value;
                FilterItems();
            }
        }

        public bool OrderAlphabetically
        {
            get => _orderAlphabetically;
            set
            {
                _orderAlphabetically = value;
                FilterItems();
            }
        }

        /// <summary>
        /// Methods first when ShowMethodsBeforeProperties is set, then by name when OrderAlphabetically
        /// is set; otherwise items keep their order.
        /// </summary>
        private int CompareItems(ReflectionData.Item a, ReflectionData.Item b)
        {
            // Methods rank 0 and properties rank 1. With both options on, method "B" sorts before
            // property "A"; with only OrderAlphabetically on, "A" comes first.
            if (_showMethodsBeforeProperties)
            {
                int kind = (a is ReflectionData.MethodItem ? 0 : 1).CompareTo(b is ReflectionData.MethodItem ? 0 : 1);
                if (kind != 0)
                    return kind;
            }
            // Comparer<string>.Default compares by the current culture and places null names
            // before all others.
            return _orderAlphabetically ? Comparer<string>.Default.Compare(a.Name, b.Name) : 0;
        }

        public void AddMethod(MethodInfo methodInfo, object target, object owner, string displayName = null, string category = null)
        {
            AddDynamicItem(methodInfo, target, displayName, category);
        }

        public void AddMethod(System.Action method, string displayName = null, string category = null)
        {
            AddMethod(method, method.Target, displayName, category);
        }

        public void AddMethod(System.Action method, object owner, string displayName = null, string category = null)
        {
            // A static method's delegate has a null Target, which AddDynamicItem replaces with the
            // declaring type as the key.
            AddMethod(method.Method, method.Target, owner, displayName, category);
        }

        public void AddProperty(string propertyName, object target, string displayName = null, string category = null)
        {
            AddProperty(propertyName, target, target.GetType(), displayName, category);
        }

        public void AddProperty(string propertyName, object target, object owner, string displayName = null, string category = null)
        {
            // GetProperty searches public members of target's runtime type, not of its declared
            // type.
            AddProperty(target.GetType().GetProperty(propertyName), target, owner, displayName, category);
        }

        public void AddProperty(PropertyInfo propertyInfo, object target, object owner = null, string displayName = null, string category = null)
        {
            AddDynamicItem(propertyInfo, target, displayName, category);
        }

        public void RemoveMethod(MethodInfo methodInfo, object target)
        {
            // Uses the same key rule as AddDynamicItem, so static methods are found under their
            // declaring type.
            RemoveDynamicItem(methodInfo.Name, target ?? methodInfo.DeclaringType);
        }

        public void RemoveMethod(System.Action method)
        {
            RemoveMethod(method.Method, method.Target);
        }

        public void RemoveProperty(PropertyInfo propertyInfo, object target)
        {
            // There is no Type fallback here, so target must be a key that compares equal to the
            // one used when the property was added.
            RemoveDynamicItem(propertyInfo.Name, target);
        }

        public void RemoveProperty(string propertyName, object target)
        {
            RemoveProperty(target.GetType().GetProperty(propertyName), target);
        }

        /// <summary>A static method (no target) is listed under its declaring type.</summary>
        private void AddDynamicItem(MemberInfo member, object target, string displayName, string category)
        {
            object key = target ?? member.DeclaringType;
            if (!_dynamicItems.TryGetValue(key, out var members))
                _dynamicItems.Add(key, members = new List<(MemberInfo member, string name, string category)>());
            // Duplicates are not checked: adding the same member twice stores two entries and
            // shows two items.
            members.Add((member, displayName, category));

            // Without a Stage the rows wait for a later update; with one, UpdateItems rebuilds
            // them immediately.
            if (Stage != null)
                UpdateItems();
        }

        /// <summary>Only the first member with that name is removed.</summary>
        private void RemoveDynamicItem(string name, object target)
        {
            if (_dynamicItems.TryGetValue(target, out var members))
            {
                // Matching uses the member name only, so among same-named members the earliest
                // added is removed first.
                int index = members.FindIndex(m => m.member.Name == name);
                if (index >= 0)
                    members.RemoveAt(index);
                // A target with no members left is dropped, so no empty row is built for it.
                if (members.Count == 0)
                    _dynamicItems.Remove(target);
            }

            if (Stage != null)
                UpdateItems();
        }

        /// <summary>One row per target of added members, from the given index; returns the next free index.</summary>
        private int AddDynamicItems(int index)
        {
            // Rows follow the dictionary's enumeration order, one row per key.
            foreach (var pair in _dynamicItems)
            {
                // A Type key stands for static members, so their items are built with a null
                // instance.
                object instance = pair.Key is System.Type ? null : pair.Key;
                var data = new ReflectionData();
                foreach (var (member, name, category) in pair.Value)
                {
                    if (member is MethodInfo method)
                        data.AddItem(new ReflectionData.MethodItem(method, category, name, instance));
                    else
                        data.AddItem(new ReflectionData.PropertyItem((PropertyInfo)member, category, name, instance));
                }

                TextBox textBox;
                // Existing rows from the given index onward are reused and their data replaced;
                // new rows are created only past the end. For example, with 5 rows, index 3 and
                // three targets, rows 3 and 4 are reused and one row is added.
                if (_objectsList.NumItems > index)
                {
                    textBox = _objectsList.ItemAt(index);
                    // _dataList stays parallel to _objectsList: entry i holds the data for row i.
                    _dataList[index] = data;
                }
                else
                {
                    textBox = new TextBox(new TextBox.Format()
                    {
                        HeightAdjustment = TextBox.AdjustmentType.FitToText,
                        WidthAdjustment = TextBox.AdjustmentType.FitToText,
                        Color = 0xffffff,
                        Multiline = false,
                        FontSize = FontSize
                    });

                    _objectsList.AddItem(textBox, false);
                    _dataList.Add(data);
                }

                // A GameObject shows its name. A component shows "object.component" with the
                // component name in green markup, and a null GameObject leaves the part before the
                // dot empty. Any other key shows its ToString.
                textBox.Text = pair.Key is GameObject gameObject ? gameObject.Name
                    : pair.Key is Component component ? $"{component.GameObject?.Name}.<font color='#00FF00'>{component.Name}</font>"
                    : pair.Key.ToString();

                index++;
            }

            // The caller continues adding rows from this index.
            return index;
        }
    }
}
