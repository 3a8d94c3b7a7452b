namespace UserInterface.Menus
{
    public class Loc
    {
        public static object GetFancyStatName(object stat)
        {
            return default;
        }

        /// <summary>The text id of a hidden (numeric) id; the id stays undecoded.</summary>
        public static Ixtarex.Engine.LocId GetText(uint id)
        {
            return new Ixtarex.Engine.LocId(unchecked((int)id));
        }

        public static object GetText(object tO_LVL_ON_GAMERS_PROFILE, string perkTipLocString)
        {
            return default;
        }

        public static object GetText(object xTOLVLX, string top, string bottom)
        {
            return default;
        }

        public static string GetTextDefault(object nOT_ENOUGH_CRYSTALS_DEFAULT, object nOT_ENOUGH_CRYSTALS, object gETMORE_CRYSTALS_BUTTON)
        {
            return default;
        }
    }
}
