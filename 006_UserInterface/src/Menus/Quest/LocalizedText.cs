using Ixtarex.Engine;

namespace UserInterface.Menus.Quest
{
    public class LocalizedText
    {
        /// <summary>The localized text of a key (a text the game does not hold, such as "3/10", gives itself back).</summary>
        public static string Get(string key)
        {
            return new LocId(key).GetLocalizedString().Text;
        }
    }
}
