/*
 * Exposes the Credits tab's localization entries as 62 public static LocId properties. Each is a
 * get-only auto-property with no setter and no initializer, so only code inside this class can
 * assign its value. None of these getters builds a LocId from a key string the way the getters in
 * Global do. The properties share no state, and there is no call order to respect.
 */
namespace Strings
{
    using Ixtarex.Redist;
    using Ixtarex.Sequences;
    using Ixtarex.Sequences.Threads;
    using Jeeves;
    using Jeeves.GameFramework.Status;
    using Jeeves.GameFramework.UI.Scaleform;
    using Jeeves.GameFramework.UI.Scaleform.HUD;
    using Jeeves.GameFramework.UI.Scaleform.HUD.Layout;
    using Jeeves.GameFramework.UI.Scaleform.Localization;
    using Jeeves.GameFramework.UI.Scaleform.Menu;
    using Jeeves.Redist;
    using Jeeves.Redist.HUD;
    // DISABLE_CODEGEN_BEGIN
    using System.Runtime.CompilerServices;
    using Ixtarex.Engine;

	/// <summary>
	/// UI Table:
	/// Tab: Credits
	/// </summary>
	public class Credits
	{
		/// <summary>
		/// The NoInlining flag on this getter, repeated on every property in the class, makes the
		/// JIT keep the getter as a real method call instead of copying its body into each caller,
		/// so every read goes through this class.
		/// </summary>
		public static LocId L0034_CreditsStudio { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0187_CreditsPhantomTeamName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0310_CreditsCustomerCareTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0290_CreditsLegalTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0300_CreditsLegalTeamName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0283_CreditsSoundQaTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0040_CreditsProductionName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The number in a name is not unique. L0286 also starts L0286_CreditsJo2SoundQAName
		/// further down, and L0283 starts both L0283_CreditsSoundQaTitle and
		/// L0283_CreditsJogSoundQATitle, so refer to members by their full name and never by the
		/// number alone.
		/// </summary>
		public static LocId L0286_CreditsSoundQaName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0110_CreditsMarketingTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0120_CreditsMarketingName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0140_CreditdBneQaName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0160_CreditsAdminName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0163_CreditsWTTWTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0030_CreditsInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0147_CreditsAdditonalAudioName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0020_CreditsDataVersion { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0330_CreditsMusicTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Declaration order does not follow the numbers in the names: L0420 and L0430 sit here
		/// between L0330 and L0410. Reordering these lines changes nothing for code that reads the
		/// properties by name.
		/// </summary>
		public static LocId L0420_CredistBody05 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0430_CreditsBody06 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0410_CreditsLibrariesBody04 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0170_CreditsEditorialTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0280_CreditsLviQaName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0070_CreditsProgrammingTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0320_CreditsCustomerCareName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0190_CreditsBarAnimationTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0200_CreditsBarAnimatorsName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0100_CreditsArtTeamName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0050_CreditsGameDesignTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0180_CreditsEditiorialName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0230_CreditsAudioTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0360_CreditsFontsBody { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0400_CreditsLibrariesBody03 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0250_CreditsJo2DevTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0090_CreditsArtTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0210_CreditsLocTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0390_CredistLibrariesBody02 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0150_CreditsAdminTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0166_CreditsWTTWName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0060_CreditsDesignTeamName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0220_CreditsLocName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0240_CreditsAudioTeamName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0380_CreditsLibrariesBody01 { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0270_CreditsLviQaTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0145_CreditsAdditonalAudioTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0130_CreditsBneQaTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0260_CreditsJo2DevName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0185_CreditsPhantomTeamTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0036_CreditsProductionTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0350_CreditsFontsTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0080_CreditsProgrammingTeamName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0370_CreditsLibrariesTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The lowest-numbered members, L0010 and L0000, are declared near the end rather than
		/// first, and nothing in this class sorts members by that number.
		/// </summary>
		public static LocId L0010_CreditsGameTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0000_CreditsProducedBy { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0340_CreditsMusicName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The members from here to the end add more sound QA entries whose names differ from
		/// earlier ones only in their number or letter case, such as L0281_CreditsSoundQATitle here
		/// and L0283_CreditsSoundQaTitle above. C# treats Qa and QA as different identifiers, so
		/// both compile, and a caller must use the exact spelling.
		/// </summary>
		public static LocId L0286_CreditsJo2SoundQAName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0281_CreditsSoundQATitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0285_CreditsJo2SoundQATitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0288_CreditsDadSoundQAName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0287_CreditsDadSoundQATitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0282_CreditsSoundQAName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		public static LocId L0283_CreditsJogSoundQATitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Like the rest, this get-only auto-property cannot be assigned by callers, and any
		/// attempt to set it from outside the class fails to compile.
		/// </summary>
		public static LocId L0284_CreditsJogSoundQAName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
	}
}
// DISABLE_CODEGEN_END
