// Stand-in: the engine's localized text, the text of a LocId as the localization gave it.
namespace Ixtarex.Engine
{
    public class LocalizedString
    {
        /// <summary>Put before the text of a string that has no translation.</summary>
        public const string UntranslatedPrefix = "#S";

        public LocalizedString(string text) : this(null, text) { }

        public LocalizedString(LocId id, string text)
        {
            Id = id;
            Text = text ?? string.Empty;
        }

        public LocId Id { get; }

        public string Text { get; }

        public string Value
        {
            get { return Text; }
        }

        public override string ToString()
        {
            return Text;
        }

        public static implicit operator string(LocalizedString s)
        {
            return s?.Text;
        }

        public static implicit operator LocalizedString(string text)
        {
            return text == null ? null : new LocalizedString(text);
        }
    }
}
