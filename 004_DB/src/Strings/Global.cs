/*
 * Provides 16 shared localization keys as lazily created LocId values, covering currency,
 * fractions, a percentage, short time units, ordinal positions and a numbered-list prefix. Each
 * public static getter checks its private static backing field. On the first read it builds a
 * LocId from a fixed key string and stores it, then returns that stored instance on every later
 * read. The properties share no state with each other, so they can be read in any order.
 */
namespace Strings
{
    using Ixtarex.Redist;
    using Ixtarex.Sequences;
    using Ixtarex.Sequences.Threads;
    using Ixtarex.UI;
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
	/// Tab: Global
	/// </summary>
	public class Global
	{
		/// <summary>
		/// Backing field for Currency. It holds null until the getter first runs, then keeps the
		/// LocId the getter created, since nothing in this class clears it.
		/// </summary>
		private static LocId __Currency;
		public static LocId Currency
		{
			// NoInlining, as on every getter here, keeps the lazy check inside a real call rather
			// than letting the JIT copy it into callers.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				// Only the first read passes this test. Later reads skip construction and return
				// the cached LocId, so every caller gets the same instance.
				if (__Currency == null)
				{
					// The second argument is this same field, which is null whenever this line
					// runs because the test above just found it null.
					__Currency = new LocId("GLOBAL_VALUE_CURRENCY_NUMBER", __Currency);
				}
				return __Currency;
			}
		}

		private static LocId __ShortSeconds;
		public static LocId ShortSeconds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__ShortSeconds == null)
				{
					__ShortSeconds = new LocId("GLOBAL_STRING_SHORT_SECONDS", __ShortSeconds);
				}
				return __ShortSeconds;
			}
		}

		private static LocId __TimesNumber;
		public static LocId TimesNumber
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__TimesNumber == null)
				{
					__TimesNumber = new LocId("GLOBAL_VALUE_TIMES_NUMBER", __TimesNumber);
				}
				return __TimesNumber;
			}
		}

		private static LocId __ShortTime;
		public static LocId ShortTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__ShortTime == null)
				{
					__ShortTime = new LocId("GLOBAL_STRING_SHORT_TIME", __ShortTime);
				}
				return __ShortTime;
			}
		}

		private static LocId __PositionFirst;
		public static LocId PositionFirst
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__PositionFirst == null)
				{
					__PositionFirst = new LocId("GLOBAL_STRING_POSITION_FIRST", __PositionFirst);
				}
				return __PositionFirst;
			}
		}

		private static LocId __CurrencyFraction;
		public static LocId CurrencyFraction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__CurrencyFraction == null)
				{
					__CurrencyFraction = new LocId("GLOBAL_VALUE_CURRENCY_FRACTION_NUMBER", __CurrencyFraction);
				}
				return __CurrencyFraction;
			}
		}

		private static LocId __ShortHours;
		public static LocId ShortHours
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__ShortHours == null)
				{
					__ShortHours = new LocId("GLOBAL_STRING_SHORT_HOURS", __ShortHours);
				}
				return __ShortHours;
			}
		}

		private static LocId __Percentage;
		public static LocId Percentage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__Percentage == null)
				{
					// Every other key in this class begins with GLOBAL_, but Percentage reads
					// GEM_SALE_PERCENT, so it shares that table entry with any other use of the
					// same key.
					__Percentage = new LocId("GEM_SALE_PERCENT", __Percentage);
				}
				return __Percentage;
			}
		}

		private static LocId __ShortMinutes;
		public static LocId ShortMinutes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__ShortMinutes == null)
				{
					__ShortMinutes = new LocId("GLOBAL_STRING_SHORT_MINUTES", __ShortMinutes);
				}
				return __ShortMinutes;
			}
		}

		private static LocId __NumberedListPrefix;
		public static LocId NumberedListPrefix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__NumberedListPrefix == null)
				{
					__NumberedListPrefix = new LocId("GLOBAL_VALUE_NUMBERED_LIST_PREFIX", __NumberedListPrefix);
				}
				return __NumberedListPrefix;
			}
		}

		private static LocId __PositionSecond;
		public static LocId PositionSecond
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__PositionSecond == null)
				{
					__PositionSecond = new LocId("GLOBAL_STRING_POSITION_SECOND", __PositionSecond);
				}
				return __PositionSecond;
			}
		}

		private static LocId __Fraction;
		public static LocId Fraction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__Fraction == null)
				{
					__Fraction = new LocId("GLOBAL_VALUE_FRACTION_NUMBER", __Fraction);
				}
				return __Fraction;
			}
		}

		private static LocId __ShortDays;
		public static LocId ShortDays
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__ShortDays == null)
				{
					__ShortDays = new LocId("GLOBAL_STRING_SHORT_DAYS", __ShortDays);
				}
				return __ShortDays;
			}
		}

		private static LocId __FractionSpaced;
		public static LocId FractionSpaced
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__FractionSpaced == null)
				{
					// FractionSpaced uses a key distinct from Fraction's, so the spaced and
					// unspaced forms are separate table entries, and editing one leaves the other
					// unchanged.
					__FractionSpaced = new LocId("GLOBAL_VALUE_FRACTION_NUMBER_SPACED", __FractionSpaced);
				}
				return __FractionSpaced;
			}
		}

		private static LocId __PositionThird;
		public static LocId PositionThird
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__PositionThird == null)
				{
					__PositionThird = new LocId("GLOBAL_STRING_POSITION_THIRD", __PositionThird);
				}
				return __PositionThird;
			}
		}

		private static LocId __PositionRest;
		public static LocId PositionRest
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{

				if (__PositionRest == null)
				{
					// PositionRest follows the same lazy pattern as PositionFirst, PositionSecond
					// and PositionThird, each with its own key and field, so the four positions
					// are built independently on first use.
					__PositionRest = new LocId("GLOBAL_STRING_POSITION_REST", __PositionRest);
				}
				return __PositionRest;
			}
		}
	}
}
// DISABLE_CODEGEN_END
