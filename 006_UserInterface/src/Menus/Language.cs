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
    }
}
