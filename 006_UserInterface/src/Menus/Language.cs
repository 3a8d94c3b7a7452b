using Ixtarex.Engine;

namespace UserInterface.Menus
{
    public class Language
    {
        /// <summary>The text of a key (texts the game does not hold give back their key).</summary>
        public string Get(string key)
        {
            return new LocId(key).GetLocalizedString().Text;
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
}
