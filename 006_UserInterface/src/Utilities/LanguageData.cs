/*
 * An internal pair of strings, an endonym and a font; both default to null.
 */
namespace UserInterface.Utilities
{
	internal struct LanguageData
	{
		public string endonym;
		public string font;
	}
}
