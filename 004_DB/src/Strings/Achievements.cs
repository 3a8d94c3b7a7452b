/*
 * Exposes sixty static properties, three per achievement numbered 001 to 020 with the suffixes
 * Title, Locked and Unlocked, each returning an Ixtarex.Engine.LocId built from a string key that
 * copies the property name exactly. No state is shared and call order does not matter: every read
 * constructs a new LocId, and the class holds nothing between reads. The properties appear in no
 * numeric order, so callers reach them by name only.
 */
using Ixtarex;

namespace Strings
{
    /// <summary>
    /// Has no fields and no instance members; because it is not declared static, the default public
    /// constructor still allows an instance, though every member is reached through the type.
    /// </summary>
    public class Achievements
    {
        /// <summary>
        /// Example: reading Strings.Achievements.Achievement005_Locked evaluates new
        /// LocId("Achievement005_Locked"); the literal, not the property name, is what reaches the
        /// constructor, so a rename that skips the literal splits them apart.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement005_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement005_Locked")); }
        }

        /// <summary>
        /// Achievement020_Locked carries the highest number here; a 021 entry would need three
        /// properties of its own, one per suffix, to match the existing pattern.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement020_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement020_Locked")); }
        }

        /// <summary>
        /// The getter runs on every access, so storing the returned LocId in a local avoids
        /// constructing it again inside a loop.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement007_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement007_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement018_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement018_Title")); }
        }

        /// <summary>
        /// An Unlocked key pairs with the Locked key of the same number only through the shared
        /// number in its name; nothing links the properties in code.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement012_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement012_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement009_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement009_Title")); }
        }

        /// <summary>
        /// Numbers are zero-padded to three digits in both the property name and the key, so
        /// achievement 1 appears as 001.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement001_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement001_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement008_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement008_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement005_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement005_Unlocked")); }
        }

        /// <summary>
        /// The parentheses around the new expression change nothing; the getter body is the same
        /// single construction as in every sibling.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement018_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement018_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement007_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement007_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement002_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement002_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement006_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement006_Unlocked")); }
        }

        /// <summary>
        /// The properties are get-only with no setter, so callers cannot replace a key at runtime;
        /// the only way to change one is to edit the literal.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement019_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement019_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement001_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement001_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement013_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement013_Locked")); }
        }

        /// <summary>
        /// Achievement005_Title completes the 005 triple, whose Locked and Unlocked keys were
        /// declared earlier; the triples are scattered, not grouped.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement005_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement005_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement004_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement004_Unlocked")); }
        }

        /// <summary>
        /// Passing the same literal to LocId elsewhere gives an equivalent construction; whether
        /// the two compare equal depends on LocId, which this class does not define.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement008_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement008_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement012_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement012_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement013_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement013_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement017_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement017_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement009_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement009_Locked")); }
        }

        /// <summary>
        /// Static properties need no instance of Achievements; the call site writes the class name,
        /// or Strings.Achievements from outside the namespace.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement020_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement020_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement010_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement010_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement019_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement019_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement011_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement011_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement009_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement009_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement016_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement016_Title")); }
        }

        /// <summary>
        /// Every key here uses an underscore before its suffix; the exact separator is part of the
        /// string that is passed on.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement019_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement019_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement018_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement018_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement003_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement003_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement002_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement002_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement014_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement014_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement006_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement006_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement004_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement004_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement002_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement002_Unlocked")); }
        }

        /// <summary>
        /// No validation runs in the getter; the key is a constant, so any failure can come only
        /// from what LocId's constructor does with it.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement010_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement010_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement001_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement001_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement010_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement010_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement007_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement007_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement008_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement008_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement014_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement014_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement015_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement015_Title")); }
        }

        /// <summary>
        /// Declaration order carries no meaning for the getters themselves; each one stands alone.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement017_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement017_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement011_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement011_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement003_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement003_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement013_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement013_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement012_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement012_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement014_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement014_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement004_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement004_Locked")); }
        }

        /// <summary>
        /// Apart from the constructor call, these getters hold no expression, so they add no
        /// branching or side effects of their own.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement015_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement015_Unlocked")); }
        }

        public static Ixtarex.Engine.LocId Achievement016_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement016_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement003_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement003_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement015_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement015_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement006_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement006_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement011_Locked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement011_Locked")); }
        }

        public static Ixtarex.Engine.LocId Achievement017_Title
        {
            get { return (new Ixtarex.Engine.LocId("Achievement017_Title")); }
        }

        public static Ixtarex.Engine.LocId Achievement020_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement020_Unlocked")); }
        }

        /// <summary>
        /// Achievement016_Unlocked closes the list; the last declared property is not the
        /// highest-numbered one, which confirms that the file order is unsorted.
        /// </summary>
        public static Ixtarex.Engine.LocId Achievement016_Unlocked
        {
            get { return (new Ixtarex.Engine.LocId("Achievement016_Unlocked")); }
        }
    }
}
