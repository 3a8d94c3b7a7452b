/*
 * Models owned items keyed by string identifiers and converts them to and from the engine's
 * template format. UID wraps the identifier and compares by it, and OwnedItem exposes it as Id.
 * OwnedItemList keeps items in a dictionary keyed by each item's identifier and rewrites
 * identifiers to match the keys when importing. OwnedItemSet holds plain identifiers and is
 * written out as a dictionary of 1 values, with zero entries dropped on the way back in. The two
 * converters apply these same rules when templates are read and written.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;

namespace Game
{

    public class UID : IComparable<UID>, IComparable
    {
        /// <summary>
        /// Excluded from JSON, template and engine serialization; OwnedItemList keys and the list
        /// converter set it from the dictionary key instead.
        /// </summary>
        [JsonIgnore, TemplateIgnore, SerializeIgnore]
        public string identifier = "Invalid";

        public UID()
        {

        }

        public UID(string _identifier)
        {
            identifier = _identifier;
        }

        public int CompareTo(UID other)
        {
            // Ordering uses string.CompareTo, which compares by the current culture rather than
            // ordinally.
            return identifier.CompareTo(other.identifier);
        }

        public int CompareTo(object obj)
        {
            // The non-generic form casts first, so comparing with an object that is not a UID
            // throws InvalidCastException.
            return CompareTo((UID)obj);
        }
    }

    public class OwnedItem
    {
        /// <summary>
        /// Replaces uid with a new UID instead of changing the identifier on the existing one.
        /// </summary>
        public void init(string key)
        {
            uid = new UID(key);
        }

        /// <summary>
        /// Id reads and writes uid.identifier directly; unlike uid, it carries no JsonIgnore, so
        /// Newtonsoft's default settings serialize the identifier through this property.
        /// </summary>
        [Browsable(true)]
        [SerializeIgnore, TemplateIgnore]
        public string Id
        {
            get
            {
                return uid.identifier;
            }
            set
            {
                uid.identifier = value;
            }
        }

        [SerializeIgnore, JsonIgnore, TemplateIgnore]
        public UID uid = new UID();
    }

    /// <summary>
    /// A dictionary whose keys are meant to equal each item's uid.identifier: AddItem, FromList and
    /// the converter key items by that identifier, and FromDictionary overwrites identifiers to
    /// match the keys.
    /// </summary>
    [Serializable]
    public class OwnedItemList<T> : Dictionary<string, T> where T : OwnedItem
    {
        public OwnedItemList() : base()
        {

        }
        public OwnedItemList(List<T> list)
        {
            FromList(list);
        }

        public OwnedItemList(Dictionary<string, T> dict)
        {
            FromDictionary(dict);
        }

        protected OwnedItemList(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }

        public bool Contains(T item)
        {
            return ContainsKey(item.uid.identifier);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when two items share an identifier, and FromList
        /// and the list constructor behave the same way.
        /// </summary>
        public void AddItem(T item)
        {
            Add(item.uid.identifier, item);
        }

        /// <summary>
        /// A missing key inserts the given default after stamping it with that key, so the
        /// passed-in object is modified, the list grows, and later calls with that key return the
        /// same object.
        /// </summary>
        public T GetValueOrDefault(string key, T defaultValue)
        {
            if (!ContainsKey(key))
            {
                defaultValue.uid = new UID(key);
                AddItem(defaultValue);
                return defaultValue;
            }
            else
            {
                return this[key];
            }
        }

        public List<T> ToList()
        {
            List<T> convertedList = new List<T>();
            foreach (KeyValuePair<string, T> pair in this)
            {
                convertedList.Add(pair.Value);
            }
            return convertedList;
        }

        public Dictionary<string, T> ToDictionary()
        {
            // Returns a new plain dictionary holding the same item objects, so adding or removing
            // entries in either one leaves the other unchanged, while edits to an item are seen by
            // both.
            Dictionary<string, T> convertedDict = new Dictionary<string, T>();
            foreach (KeyValuePair<string, T> pair in this)
            {
                convertedDict.Add(pair.Key, pair.Value);
            }
            return convertedDict;
        }

        //Import from List
        public void FromList(List<T> list)
        {
            // Existing entries are cleared first, so a null list leaves the collection empty.
            this.Clear();
            if (list == null)
            {
                return;
            }
            foreach (T t in list)
            {
                Add(t.uid.identifier, t);
            }
        }

        public void FromDictionary(Dictionary<string, T> dict)
        {
            this.Clear();

            if (dict == null)
            {
                return;
            }

            foreach (KeyValuePair<string, T> pair in dict)
            {
                // The key wins over the stored identifier: an item filed under "sword" whose uid
                // says "axe" is renamed to "sword" before being added.
                if (pair.Value.uid.identifier != pair.Key)
                {
                    pair.Value.uid.identifier = pair.Key;
                }
                Add(pair.Key, pair.Value);
            }

        }
    }

    public class OwnedItemSet : SynchronizationFriendlyHashSet<string>
    {
        /// <summary>
        /// These implicit conversions let an OwnedItemSet be used wherever a Dictionary&lt;string,
        /// int&gt; is expected, and the reverse, going through FromDictionary and ToDictionary.
        /// </summary>
        public static implicit operator OwnedItemSet(Dictionary<string, int> dict)
        {
            OwnedItemSet newOwnedItemSet = new OwnedItemSet();
            newOwnedItemSet.FromDictionary(dict);
            return newOwnedItemSet;
        }

        public static implicit operator Dictionary<string, int>(OwnedItemSet value)
        {
            return value.ToDictionary();
        }

        public OwnedItemSet() : base()
        {

        }

        public OwnedItemSet(IEnumerable<string> collection) : base(collection)
        {

        }

        public Dictionary<string, int> ToDictionary()
        {
            Dictionary<string, int> convertedDict = new Dictionary<string, int>();
            foreach (string str in this)
            {
                // Each member becomes a count of 1.
                convertedDict.Add(str, 1);
            }
            return convertedDict;
        }

        public void FromDictionary(Dictionary<string, int> dict)
        {
            this.Clear();
            foreach (KeyValuePair<string, int> pair in dict)
            {
                // Any non-zero value counts as owned, including negatives; for example {a: 1, b:
                // 0, c: -2} becomes the set {a, c}, which converts back as {a: 1, c: 1}.
                if (pair.Value != 0)
                {
                    this.Add(pair.Key);
                }
            }
        }
    }

    /// <summary>
    /// Template converter for OwnedItemList&lt;T&gt;: writes each entry as an object property named
    /// by its key, and reads through the context's Dictionary&lt;string, T&gt; converter before
    /// restoring identifiers from the keys.
    /// </summary>
    public class OwnedItemListConverter<T> : DefaultConverter where T : OwnedItem
    {
        public OwnedItemListConverter() : base(typeof(System.Collections.IDictionary))
        {
        }

        public override bool CanConvertToTemplate(object sourceInstance)
        {
            return sourceInstance is OwnedItemList<T>;
        }

        public override bool CanConvertFromTemplate(Type targetType, TNode sourceNode)
        {
            return typeof(OwnedItemList<T>).IsAssignableFrom(targetType);
        }

        public override object ConvertFromTemplate(Type targetType, TNode sourceNode, TemplateContext context)
        {
            Type nodeValueType;
            // Reading is handed to whatever converter the context picks for Dictionary<string, T>;
            // the entries are then copied into a new list so that each item's identifier equals
            // its key.
            ITemplateConverter nodeValueConverter = context.GetConverter(sourceNode, typeof(Dictionary<string, T>), out nodeValueType);
            OwnedItemList<T> itemList = new OwnedItemList<T>();
            var importedData = nodeValueConverter?.ConvertFromTemplate(nodeValueType, sourceNode, context) as Dictionary<string, T>;

            foreach (KeyValuePair<string, T> pair in importedData)
            {
                pair.Value.uid.identifier = pair.Key;
                itemList.Add(pair.Key, pair.Value);
            }

            return itemList;
        }

        public override Type GetNodeTargetType(object instance, TName name)
        {
            // Every property node is typed as T.
            return typeof(T);
        }
        public override object GetNodeValue(object instance, TName name)
        {
            System.Collections.IDictionary dict = (System.Collections.IDictionary)instance;
            return dict[name.Name];
        }

        public override void SetNodeValue(object instance, TName name, object value)
        {
            System.Collections.IDictionary dict = (System.Collections.IDictionary)instance;
            dict[name.Name] = value;
        }

        protected override object CreateInstance(Type type, TNode node, TemplateContext context)
        {
            return Activator.CreateInstance(type);
        }

        protected override TNode CreateTemplateNode(object instance, TemplateContext context)
        {
            return new TObject();
        }

        protected override IEnumerable<TName> GetNodeNames(object instance)
        {
            System.Collections.IDictionary dict = (System.Collections.IDictionary)instance;
            // Property names are the dictionary keys, so the template object has one property per
            // owned item.
            return dict.Keys.Cast<string>().Select(k => TName.PropertyName(k.ToString()));
        }

    }

    public class OwnedItemSetConverter : DefaultConverter
    {
        public OwnedItemSetConverter() : base(typeof(OwnedItemSet))
        {
        }

        public override bool CanConvertToTemplate(object sourceInstance)
        {
            return sourceInstance is OwnedItemSet;
        }

        public override TNode ConvertToTemplate(object sourceInstance, TemplateContext context)
        {
            // Writes the set as a dictionary mapping each member to 1 and passes that to the base
            // converter, the same shape OwnedItemSet.ToDictionary produces.
            OwnedItemSet sourceSet = sourceInstance as OwnedItemSet;
            Dictionary<string, int> convertedDict = new Dictionary<string, int>();
            foreach (string str in sourceSet)
            {
                convertedDict.Add(str, 1);
            }
            return base.ConvertToTemplate(convertedDict, context);
        }

        public override bool CanConvertFromTemplate(Type targetType, TNode sourceNode)
        {
            return typeof(OwnedItemSet).IsAssignableFrom(targetType);
        }

        public override object ConvertFromTemplate(Type targetType, TNode sourceNode, TemplateContext context)
        {
            Type nodeValueType;
            ITemplateConverter nodeValueConverter = context.GetConverter(sourceNode, typeof(Dictionary<string, int>), out nodeValueType);
            OwnedItemSet convertedSet = new OwnedItemSet();
            var importedData = nodeValueConverter?.ConvertFromTemplate(nodeValueType, sourceNode, context) as Dictionary<string, int>;

            foreach (KeyValuePair<string, int> pair in importedData)
            {
                // Entries with value 0 are dropped, the same rule as OwnedItemSet.FromDictionary.
                if (pair.Value != 0)
                {
                    convertedSet.Add(pair.Key);
                }
            }
            return convertedSet;
        }
    }
}
