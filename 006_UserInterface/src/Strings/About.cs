/*
 * Exposes each About entry as a static read-only property that builds a LocId from the group
 * string "About" and a key string equal to the property's own name. No state is stored: every read
 * constructs a fresh value, so callers share nothing and no call order matters.
 */
using Ixtarex.Engine;

namespace Strings
{
	/// <summary>
	/// Holds only static getters, so it is used through the type name. The members follow no
	/// alphabetical or topical order, and nothing in the class depends on their order.
	/// </summary>
	public class About
	{
		/// <summary>
		/// The group and key are literal strings rather than nameof expressions, so renaming a
		/// property leaves its key unchanged and silently breaks the key-equals-name pattern. A new
		/// entry keeps the pattern by using "About" as its group and its own property name as its
		/// key.
		/// </summary>
		public static LocId LibraryJpeg { get { return new LocId("About", "LibraryJpeg"); } }
		public static LocId LibraryPhysX { get { return new LocId("About", "LibraryPhysX"); } }
		public static LocId LibraryGlslang { get { return new LocId("About", "LibraryGlslang"); } }
		public static LocId LibrarySlimXml { get { return new LocId("About", "LibrarySlimXml"); } }
		public static LocId LibraryNetCoreSdk { get { return new LocId("About", "LibraryNetCoreSdk"); } }
		public static LocId LibraryPng { get { return new LocId("About", "LibraryPng"); } }
		public static LocId LibraryZlib { get { return new LocId("About", "LibraryZlib"); } }
		public static LocId LibraryProtobuf { get { return new LocId("About", "LibraryProtobuf"); } }
		public static LocId LibraryRecastNavigation { get { return new LocId("About", "LibraryRecastNavigation"); } }
		/// <summary>
		/// The Title entries are interleaved with the Library entries, and the class does no
		/// grouping, so any heading-then-list layout has to be built by the code that reads these
		/// properties.
		/// </summary>
		public static LocId TitleFonts { get { return new LocId("About", "TitleFonts"); } }
		public static LocId LibraryOpenSsl { get { return new LocId("About", "LibraryOpenSsl"); } }
		public static LocId LibraryJson { get { return new LocId("About", "LibraryJson"); } }
		public static LocId LibrarySdl { get { return new LocId("About", "LibrarySdl"); } }
		public static LocId LibraryXamarin { get { return new LocId("About", "LibraryXamarin"); } }
		public static LocId LibraryOxyPlot { get { return new LocId("About", "LibraryOxyPlot"); } }
		public static LocId LibraryBoost { get { return new LocId("About", "LibraryBoost"); } }
		public static LocId LibraryRapidJson { get { return new LocId("About", "LibraryRapidJson"); } }
		public static LocId LibraryHarfBuzz { get { return new LocId("About", "LibraryHarfBuzz"); } }
		public static LocId LibraryLzma { get { return new LocId("About", "LibraryLzma"); } }
		public static LocId LibraryAudio { get { return new LocId("About", "LibraryAudio"); } }
		public static LocId LibraryCurl { get { return new LocId("About", "LibraryCurl"); } }
		public static LocId TitleGame { get { return new LocId("About", "TitleGame"); } }
		/// <summary>
		/// LibraryLibJpeg and LibraryJpeg, like LibraryLibPng and LibraryPng, are distinct keys.
		/// Each getter returns only its own key, and neither stands in for the other.
		/// </summary>
		public static LocId LibraryLibJpeg { get { return new LocId("About", "LibraryLibJpeg"); } }
		public static LocId FontPlay { get { return new LocId("About", "FontPlay"); } }
		public static LocId LibraryLibPng { get { return new LocId("About", "LibraryLibPng"); } }
		public static LocId LibraryJsoncpp { get { return new LocId("About", "LibraryJsoncpp"); } }
		public static LocId TitleLibraries { get { return new LocId("About", "TitleLibraries"); } }
		public static LocId LibraryLibOgg { get { return new LocId("About", "LibraryLibOgg"); } }
		public static LocId LibraryAsio { get { return new LocId("About", "LibraryAsio"); } }
		public static LocId LibraryMusePack { get { return new LocId("About", "LibraryMusePack"); } }
		public static LocId LibraryTinyXml { get { return new LocId("About", "LibraryTinyXml"); } }
		public static LocId GameInfo { get { return new LocId("About", "GameInfo"); } }
		public static LocId LibraryJsonNet { get { return new LocId("About", "LibraryJsonNet"); } }
		public static LocId LibraryRecastDetour { get { return new LocId("About", "LibraryRecastDetour"); } }
		public static LocId LibraryEnet { get { return new LocId("About", "LibraryEnet"); } }
		public static LocId LibraryLibTheora { get { return new LocId("About", "LibraryLibTheora"); } }
		public static LocId LibraryCrashalytics { get { return new LocId("About", "LibraryCrashalytics"); } }
		public static LocId LibraryFreetype { get { return new LocId("About", "LibraryFreetype"); } }
	}
}
