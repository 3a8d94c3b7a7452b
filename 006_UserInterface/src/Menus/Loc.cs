using System.Globalization;
using Ixtarex.Engine;

namespace UserInterface.Menus
{
    /// <summary>The baseball screens' texts: a key's localized text, filled with arguments.</summary>
    public static class Loc
    {
        /// <summary>A stat's name as the cards show it: each word capitalised.</summary>
        public static string GetFancyStatName(string stat)
        {
            return string.IsNullOrEmpty(stat) ? stat : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(stat.ToLowerInvariant());
        }

        public static string GetFancyStatName(LocId stat)
        {
            return GetFancyStatName(GetText(stat));
        }

        /// <summary>The text id of a hidden (numeric) id; the id stays undecoded.</summary>
        public static LocId GetText(uint id)
        {
            return new LocId(unchecked((int)id));
        }

        /// <summary>The key's text with the arguments in its places.</summary>
        public static string GetText(LocId key, params object[] args)
        {
            return key.GetLocalizedString(args).Text;
        }

        /// <summary>The key's text (the default's when the key has none), with the button's text in its {0} place.</summary>
        public static string GetTextDefault(LocId defaultKey, LocId key, LocId button)
        {
            string text = GetText(key);
            if (string.IsNullOrEmpty(text))
                text = GetText(defaultKey);
            return string.Format(CultureInfo.InvariantCulture, text, GetText(button));
        }
    }
}
