using Ixtarex.Engine;

namespace UserInterface.Menus
{
    public class Language
    {
        /// <summary>The text table that Get(table) names (null: keys stand alone).</summary>
        private readonly string _table;

        public Language()
        {
        }

        private Language(string table)
        {
            _table = table;
        }

        /// <summary>The texts of a table: Language.Get(table)[key] is the table's text of key.</summary>
        public static Language Get(string table)
        {
            return new Language(table);
        }

        /// <summary>The text of a key of this table (texts the game does not hold give back "table.key").</summary>
        public string this[string key]
        {
            get { return new LocId(_table, key).GetLocalizedString().Text; }
        }

        /// <summary>The text of a numeric text id (undecoded: the id's text as the localization gives it).</summary>
        public static string GetString(int id)
        {
            return new LocId(id).GetLocalizedString().Text;
        }

        public static string GetString(LocId id)
        {
            return id.GetLocalizedString().Text;
        }
    }

    public static class LanguageExtensions
    {
        /// <summary>The text of a key (texts the game does not hold give back their key); language.Get(key).</summary>
        public static string Get(this Language language, string key)
        {
            return new LocId(key).GetLocalizedString().Text;
        }
    }
}
