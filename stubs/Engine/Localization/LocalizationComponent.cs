// Stand-in: the engine's localization component (a global component) and the culture it formats
// with. Texts come from LocId (see LocId.TextSource); numbers and dates are formatted with the
// component's culture.
using System;
using System.Globalization;
using System.Linq;

namespace Ixtarex.Engine
{
    /// <summary>A language and region, by its culture name (e.g. "en-US").</summary>
    public readonly struct Culture : IEquatable<Culture>
    {
        public Culture(string name) { Name = name ?? string.Empty; }

        public string Name { get; }

        public CultureInfo Info
        {
            get { return CultureInfo.GetCultureInfo(Name ?? string.Empty); }
        }

        public bool Equals(Culture other) { return Name == other.Name; }
        public override bool Equals(object obj) { return obj is Culture c && Equals(c); }
        public override int GetHashCode() { return (Name ?? string.Empty).GetHashCode(); }
        public override string ToString() { return Name; }
        public static bool operator ==(Culture a, Culture b) { return a.Equals(b); }
        public static bool operator !=(Culture a, Culture b) { return !a.Equals(b); }
    }

    public delegate void LanguageChangedHandler(Culture? from, Culture to);

    public class LocalizationComponent : Component
    {
        private Culture? culture;

        public event LanguageChangedHandler LanguageChanged;

        /// <summary>The culture texts are formatted with; this machine's until one is set.</summary>
        public Culture Culture
        {
            get { return culture ?? new Culture(CultureInfo.CurrentCulture.Name); }
            set
            {
                var from = culture;
                culture = value;
                if (from != value)
                    LanguageChanged?.Invoke(from, value);
            }
        }

        public string FormatString(LocId id, params object[] args)
        {
            return id?.GetLocalizedString(args)?.Text;
        }

        public string FormatString(string key, params object[] args)
        {
            return FormatString(new LocId(key), args);
        }

        public string FormatNumber(long value)
        {
            return value.ToString("N0", Culture.Info);
        }

        public string FormatNumber(double value)
        {
            return value.ToString("#,##0.##", Culture.Info);
        }

        /// <summary>A number given as text, formatted; text that is no number is given back as it is.</summary>
        public string FormatNumber(string value)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? FormatNumber(number) : value;
        }

        public string FormatDate(DateTime value, string format)
        {
            return value.ToString(format, Culture.Info);
        }

        /// <summary>The text as it is: fonts are the renderer's, and nothing is drawn.</summary>
        public string ApplyIdealFont(string text)
        {
            return text;
        }
    }

    public partial class World
    {
        public LocalizationComponent GetLocalization()
        {
            return GetGlobalComponent<LocalizationComponent>() ?? Root.AllComponents.OfType<LocalizationComponent>().FirstOrDefault();
        }
    }
}
