using Ixtarex.Engine;

namespace DB
{
    /// <summary>The groups of the baseball screens' text ids.</summary>
    public enum Group
    {
        cCommonGroup,
        cNavGHGroup,
        cTrainingGroup
    }

    /// <summary>The items of a text-id group.</summary>
    public enum Item
    {
        cCommonItem,
        cNavGHItem,
        cTrainingItem
    }

    /// <summary>The text ids the baseball screens name (hidden ids: only their names, as the code gives them).</summary>
    public enum Id
    {
        MP_NAV_GH_HD_CONST_BAT_NAV_FRONT_JSONNIL,
        MP_NAV_GH_HD_CONST_PF_TUTO_CONTROLS_FIELDING_JSONNIL,
        MP_NAV_GH_HD_CONST_TUTO_PCH_ARROUND_ARROUND_JSONNIL,
        MP_NAV_GH_HD_CONST_TUTO_PCH_THROWING_JSONNIL,
        MP_PITCH_SPEED_JSONNIL,
        MP_ROOM_RS_PITCHING_BOOSTER_TITLE_JSONNIL
    }

    /// <summary>
    /// The baseball screens' text-id model (their code calls it as DB.GetId / DB.GetText / DB.LocaleToLanguage,
    /// a form no namespace can hold; the calls name this class): the LocId of a group, item and id (the key
    /// "group.item.id", its text as the localization gives it), and a locale's language.
    /// </summary>
    public static class TextIds
    {
        public static LocId GetId(Group group, Item item, Id id)
        {
            return new LocId(group + "." + item, id.ToString());
        }

        public static string GetText(Group group, Item item, Id id)
        {
            return GetId(group, item, id).GetLocalizedString().Text;
        }

        /// <summary>The language of a locale: its part before '-' or '_' in lower case ("fr-BE" gives "fr").</summary>
        public static string LocaleToLanguage(string locale)
        {
            if (string.IsNullOrEmpty(locale))
                return string.Empty;
            int cut = locale.IndexOfAny(new[] { '-', '_' });
            return (cut < 0 ? locale : locale.Substring(0, cut)).ToLowerInvariant();
        }
    }
}
