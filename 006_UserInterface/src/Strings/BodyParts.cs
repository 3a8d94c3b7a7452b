/*
 * Provides a LocId for each BodyParts key, pairing the group string "BodyParts" with a key equal
 * to the property name and building a new value on each read. Every key has three
 * underscore-separated segments: F1 or M1 first, a two-letter code in the middle, and TO, HE or BO
 * last.
 */
using Ixtarex.Engine;

namespace Strings
{
	/// <summary>
	/// Each middle code appears with all three last segments under its first segment. There are
	/// seven codes under F1 and eight under M1, for 45 properties in all. Adding a code with only
	/// one or two of the three variants breaks that completeness.
	/// </summary>
	public class BodyParts
	{
		/// <summary>
		/// Declaration order is mixed, so the three variants of one code are scattered through the
		/// list. Search by the full name rather than relying on neighbouring lines.
		/// </summary>
		public static LocId F1_OC_TO { get { return new LocId("BodyParts", "F1_OC_TO"); } }
		public static LocId M1_MH_HE { get { return new LocId("BodyParts", "M1_MH_HE"); } }
		public static LocId M1_BB_TO { get { return new LocId("BodyParts", "M1_BB_TO"); } }
		public static LocId M1_SN_HE { get { return new LocId("BodyParts", "M1_SN_HE"); } }
		public static LocId M1_SC_TO { get { return new LocId("BodyParts", "M1_SC_TO"); } }
		public static LocId F1_CH_BO { get { return new LocId("BodyParts", "F1_CH_BO"); } }
		public static LocId F1_AS_TO { get { return new LocId("BodyParts", "F1_AS_TO"); } }
		public static LocId M1_RM_TO { get { return new LocId("BodyParts", "M1_RM_TO"); } }
		public static LocId F1_AS_HE { get { return new LocId("BodyParts", "F1_AS_HE"); } }
		/// <summary>
		/// BB and AS occur under both F1 and M1, but F1_BB_HE and M1_BB_HE, for example, carry
		/// different key strings and are not interchangeable.
		/// </summary>
		public static LocId M1_BB_HE { get { return new LocId("BodyParts", "M1_BB_HE"); } }
		public static LocId F1_OC_HE { get { return new LocId("BodyParts", "F1_OC_HE"); } }
		public static LocId F1_RG_HE { get { return new LocId("BodyParts", "F1_RG_HE"); } }
		public static LocId F1_RG_BO { get { return new LocId("BodyParts", "F1_RG_BO"); } }
		public static LocId F1_BB_HE { get { return new LocId("BodyParts", "F1_BB_HE"); } }
		public static LocId M1_BB_BO { get { return new LocId("BodyParts", "M1_BB_BO"); } }
		public static LocId M1_CC_BO { get { return new LocId("BodyParts", "M1_CC_BO"); } }
		public static LocId M1_MH_TO { get { return new LocId("BodyParts", "M1_MH_TO"); } }
		public static LocId F1_OC_BO { get { return new LocId("BodyParts", "F1_OC_BO"); } }
		public static LocId M1_MK_TO { get { return new LocId("BodyParts", "M1_MK_TO"); } }
		public static LocId F1_RH_TO { get { return new LocId("BodyParts", "F1_RH_TO"); } }
		public static LocId M1_SC_BO { get { return new LocId("BodyParts", "M1_SC_BO"); } }
		public static LocId F1_BB_BO { get { return new LocId("BodyParts", "F1_BB_BO"); } }
		public static LocId M1_RM_HE { get { return new LocId("BodyParts", "M1_RM_HE"); } }
		public static LocId M1_CC_HE { get { return new LocId("BodyParts", "M1_CC_HE"); } }
		public static LocId F1_RG_TO { get { return new LocId("BodyParts", "F1_RG_TO"); } }
		public static LocId F1_SA_TO { get { return new LocId("BodyParts", "F1_SA_TO"); } }
		public static LocId M1_CC_TO { get { return new LocId("BodyParts", "M1_CC_TO"); } }
		public static LocId F1_RH_BO { get { return new LocId("BodyParts", "F1_RH_BO"); } }
		public static LocId F1_SA_HE { get { return new LocId("BodyParts", "F1_SA_HE"); } }
		public static LocId M1_AS_BO { get { return new LocId("BodyParts", "M1_AS_BO"); } }
		public static LocId M1_SC_HE { get { return new LocId("BodyParts", "M1_SC_HE"); } }
		public static LocId M1_SN_TO { get { return new LocId("BodyParts", "M1_SN_TO"); } }
		public static LocId M1_RM_BO { get { return new LocId("BodyParts", "M1_RM_BO"); } }
		public static LocId M1_SN_BO { get { return new LocId("BodyParts", "M1_SN_BO"); } }
		public static LocId M1_MK_HE { get { return new LocId("BodyParts", "M1_MK_HE"); } }
		public static LocId M1_MK_BO { get { return new LocId("BodyParts", "M1_MK_BO"); } }
		public static LocId M1_MH_BO { get { return new LocId("BodyParts", "M1_MH_BO"); } }
		public static LocId M1_AS_HE { get { return new LocId("BodyParts", "M1_AS_HE"); } }
		public static LocId F1_RH_HE { get { return new LocId("BodyParts", "F1_RH_HE"); } }
		public static LocId F1_SA_BO { get { return new LocId("BodyParts", "F1_SA_BO"); } }
		public static LocId F1_CH_TO { get { return new LocId("BodyParts", "F1_CH_TO"); } }
		public static LocId F1_AS_BO { get { return new LocId("BodyParts", "F1_AS_BO"); } }
		public static LocId M1_AS_TO { get { return new LocId("BodyParts", "M1_AS_TO"); } }
		public static LocId F1_BB_TO { get { return new LocId("BodyParts", "F1_BB_TO"); } }
		/// <summary>
		/// The key stays a plain string literal copied from the property name. Renaming the
		/// property alone would leave the old key in place.
		/// </summary>
		public static LocId F1_CH_HE { get { return new LocId("BodyParts", "F1_CH_HE"); } }
	}
}
