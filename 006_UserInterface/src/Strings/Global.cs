/*
 * Exposes localization identifiers for the "Global" table, with keys for errors, short time units,
 * fractions, percentage, currency and ranking positions. Unlike the gear strings, each LocId is
 * built once in a private static field during type initialization. The matching public property
 * just returns that stored value, so repeated reads never rerun the constructor. Every field
 * passes "Global" as the table and, as its key, the property name without the double-underscore
 * prefix.
 */
namespace Strings {
    /// <summary>
    /// Static field initializers run before any of these fields is first read. Each initializer
    /// calls the LocId constructor with literals only, so none depends on another and their order
    /// has no effect.
    /// </summary>
    public class Global {
        
        /// <summary>
        /// The fields are private and not readonly, but nothing in this class assigns them after
        /// initialization. Each property therefore keeps returning the value set when the type
        /// initialized.
        /// </summary>
        private static Ixtarex.Engine.LocId __ErrorMessageBanned = new Ixtarex.Engine.LocId("Global", "ErrorMessageBanned");
        
        public static Ixtarex.Engine.LocId ErrorMessageBanned {
            get {
                return __ErrorMessageBanned;
            }
        }
        
        /// <summary>
        /// A new entry needs both a private field and a public property. The key literal in the
        /// field and the property name must be kept in step by hand.
        /// </summary>
        private static Ixtarex.Engine.LocId __TimesNumber = new Ixtarex.Engine.LocId("Global", "TimesNumber");
        
        public static Ixtarex.Engine.LocId TimesNumber {
            get {
                return __TimesNumber;
            }
        }
        
        private static Ixtarex.Engine.LocId __ShortSeconds = new Ixtarex.Engine.LocId("Global", "ShortSeconds");
        
        public static Ixtarex.Engine.LocId ShortSeconds {
            get {
                return __ShortSeconds;
            }
        }
        
        private static Ixtarex.Engine.LocId __ShortHours = new Ixtarex.Engine.LocId("Global", "ShortHours");
        
        public static Ixtarex.Engine.LocId ShortHours {
            get {
                return __ShortHours;
            }
        }
        
        private static Ixtarex.Engine.LocId __ShortDays = new Ixtarex.Engine.LocId("Global", "ShortDays");
        
        public static Ixtarex.Engine.LocId ShortDays {
            get {
                return __ShortDays;
            }
        }
        
        /// <summary>
        /// Five error keys exist as separate fields: ErrorMessage, ErrorMessageBanned,
        /// ErrorMessageUpdateRequired, ErrorTitle and ErrorTitleCannotContinue. Nothing here ties a
        /// title key to a message key.
        /// </summary>
        private static Ixtarex.Engine.LocId __ErrorMessage = new Ixtarex.Engine.LocId("Global", "ErrorMessage");
        
        public static Ixtarex.Engine.LocId ErrorMessage {
            get {
                return __ErrorMessage;
            }
        }
        
        private static Ixtarex.Engine.LocId __ErrorTitleCannotContinue = new Ixtarex.Engine.LocId("Global", "ErrorTitleCannotContinue");
        
        public static Ixtarex.Engine.LocId ErrorTitleCannotContinue {
            get {
                return __ErrorTitleCannotContinue;
            }
        }
        
        /// <summary>
        /// FractionSpaced and Fraction further down are independent keys. Editing one property's
        /// literal leaves the other as it was.
        /// </summary>
        private static Ixtarex.Engine.LocId __FractionSpaced = new Ixtarex.Engine.LocId("Global", "FractionSpaced");
        
        public static Ixtarex.Engine.LocId FractionSpaced {
            get {
                return __FractionSpaced;
            }
        }
        
        private static Ixtarex.Engine.LocId __ButtonOkay = new Ixtarex.Engine.LocId("Global", "ButtonOkay");
        
        public static Ixtarex.Engine.LocId ButtonOkay {
            get {
                return __ButtonOkay;
            }
        }
        
        private static Ixtarex.Engine.LocId __Fraction = new Ixtarex.Engine.LocId("Global", "Fraction");
        
        public static Ixtarex.Engine.LocId Fraction {
            get {
                return __Fraction;
            }
        }
        
        /// <summary>
        /// ShortSeconds, ShortMinutes, ShortHours and ShortDays are four separate keys, and
        /// ShortTime is a fifth. Nothing here chooses one from a duration, so that selection
        /// happens in callers.
        /// </summary>
        private static Ixtarex.Engine.LocId __ShortMinutes = new Ixtarex.Engine.LocId("Global", "ShortMinutes");
        
        public static Ixtarex.Engine.LocId ShortMinutes {
            get {
                return __ShortMinutes;
            }
        }
        
        private static Ixtarex.Engine.LocId __ShortTime = new Ixtarex.Engine.LocId("Global", "ShortTime");
        
        public static Ixtarex.Engine.LocId ShortTime {
            get {
                return __ShortTime;
            }
        }
        
        private static Ixtarex.Engine.LocId __Percentage = new Ixtarex.Engine.LocId("Global", "Percentage");
        
        public static Ixtarex.Engine.LocId Percentage {
            get {
                return __Percentage;
            }
        }
        
        private static Ixtarex.Engine.LocId __ErrorTitle = new Ixtarex.Engine.LocId("Global", "ErrorTitle");
        
        public static Ixtarex.Engine.LocId ErrorTitle {
            get {
                return __ErrorTitle;
            }
        }
        
        private static Ixtarex.Engine.LocId __ErrorMessageUpdateRequired = new Ixtarex.Engine.LocId("Global", "ErrorMessageUpdateRequired");
        
        public static Ixtarex.Engine.LocId ErrorMessageUpdateRequired {
            get {
                return __ErrorMessageUpdateRequired;
            }
        }
        
        private static Ixtarex.Engine.LocId __Currency = new Ixtarex.Engine.LocId("Global", "Currency");
        
        public static Ixtarex.Engine.LocId Currency {
            get {
                return __Currency;
            }
        }
        
        /// <summary>
        /// Currency and CurrencyFraction are distinct keys with separate cached fields. Neither
        /// getter takes an amount.
        /// </summary>
        private static Ixtarex.Engine.LocId __CurrencyFraction = new Ixtarex.Engine.LocId("Global", "CurrencyFraction");
        
        public static Ixtarex.Engine.LocId CurrencyFraction {
            get {
                return __CurrencyFraction;
            }
        }
        
        private static Ixtarex.Engine.LocId __NumberedListPrefix = new Ixtarex.Engine.LocId("Global", "NumberedListPrefix");
        
        public static Ixtarex.Engine.LocId NumberedListPrefix {
            get {
                return __NumberedListPrefix;
            }
        }
        
        /// <summary>
        /// There are four position keys: First, Second, Third and Rest. Nothing here maps a rank
        /// number to one of them, so callers pick the key themselves.
        /// </summary>
        private static Ixtarex.Engine.LocId __PositionFirst = new Ixtarex.Engine.LocId("Global", "PositionFirst");
        
        public static Ixtarex.Engine.LocId PositionFirst {
            get {
                return __PositionFirst;
            }
        }
        
        private static Ixtarex.Engine.LocId __PositionSecond = new Ixtarex.Engine.LocId("Global", "PositionSecond");
        
        public static Ixtarex.Engine.LocId PositionSecond {
            get {
                return __PositionSecond;
            }
        }
        
        private static Ixtarex.Engine.LocId __PositionThird = new Ixtarex.Engine.LocId("Global", "PositionThird");
        
        public static Ixtarex.Engine.LocId PositionThird {
            get {
                return __PositionThird;
            }
        }
        
        private static Ixtarex.Engine.LocId __PositionRest = new Ixtarex.Engine.LocId("Global", "PositionRest");
        
        public static Ixtarex.Engine.LocId PositionRest {
            get {
                return __PositionRest;
            }
        }
    }
}
