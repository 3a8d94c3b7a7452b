using System.Linq;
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

    /// <summary>
    /// An item of the database by its name: the items of a text-id group, and the items a progress target names
    /// (a team stage: its title).
    /// </summary>
    public sealed class Item
    {
        public static readonly Item cCommonItem = new Item(nameof(cCommonItem), null);
        public static readonly Item cNavGHItem = new Item(nameof(cNavGHItem), null);
        public static readonly Item cTrainingItem = new Item(nameof(cTrainingItem), null);

        private Item(string name, System.Enum id)
        {
            Name = name;
            ID = id;
        }

        public string Name { get; }

        /// <summary>The row the item is (null: a text item).</summary>
        public System.Enum ID { get; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>The item of a team stage: its title.</summary>
        public static Item Get(TeamStage.ID stage)
        {
            return new Item(Database.Instance?.Get<TeamStage>(stage)?.m_titleText ?? stage.ToString(), stage);
        }

        /// <summary>The first stage of the stage's league.</summary>
        public static Item GetRoot(TeamStage.ID stage)
        {
            TeamStage row = Database.Instance?.Get<TeamStage>(stage);
            TeamStage first = row == null ? null : Database.Instance.m_teamStages
                .Where(s => s.m_teamStageName == row.m_teamStageName).OrderBy(s => s.m_id).FirstOrDefault();
            return Get(first?.m_id ?? stage);
        }

        /// <summary>The stars the points give.</summary>
        public static int GetCurrentAverageStars(int points)
        {
            return Athlete.GetCurrentAverageStars(points);
        }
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
