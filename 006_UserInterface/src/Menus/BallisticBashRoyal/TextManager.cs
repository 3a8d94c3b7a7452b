using Ixtarex.Engine;

namespace UserInterface.Menus.BallisticBashRoyal
{
    public class TextManager
    {
        /// <summary>The text of the id (texts the game does not hold give back their id).</summary>
        public string GetTextByID(string id)
        {
            return new LocId(id).GetLocalizedString().Text;
        }
    }
}
