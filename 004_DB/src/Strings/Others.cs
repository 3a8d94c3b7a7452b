/*
 * Exposes a fixed set of named LocId values as static, get-only properties of one class, all taken
 * from the Ixtarex.Engine namespace. There is no logic here: callers read a property such as
 * Others.ButtonCancel and pass the LocId on to their own code. Every getter carries the NoInlining
 * attribute, so each read stays a real method call rather than being folded into the caller by the
 * JIT. No initializer or assignment for any of these properties appears in the class.
 */
namespace Strings {
    using Ixtarex.Engine;
    
    
    /// <summary>
    /// All members are static, so the class holds no per-instance data. The properties are not in
    /// alphabetical or numeric order, so look a key up by its exact name. When adding one, copy the
    /// existing shape: a public static LocId property with only a get accessor and the NoInlining
    /// attribute on that accessor.
    /// </summary>
    public class Others {
        
        /// <summary>
        /// The numbered ClubStadium keys run from 001 to 008. Each number has a plain form and a
        /// Welcome form, and the sixteen properties are scattered through the class rather than
        /// kept together.
        /// </summary>
        public static LocId ClubStadium002Welcome {
            // Marking the get accessor, not the property, is what makes the attribute apply. An
            // auto-property getter is otherwise a tiny method that the JIT may inline into the
            // caller.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// The numbered ClubName keys run from 003 to 009 and appear out of order throughout the
        /// class.
        /// </summary>
        public static LocId ClubName004 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium003 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// The ClubName Strength keys cover the numbers 003 to 008. Each one is a separate property
        /// from the ClubName key with the same number, so a lookup on one does not imply the other
        /// exists.
        /// </summary>
        public static LocId ClubName005Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// This name and NSBluetoothPeripheralUsageDescription keep the NS prefix as part of the
        /// property name. Renaming either one changes the identifier that every caller must use.
        /// </summary>
        public static LocId NSMicrophoneUsageDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium001Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium005 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName004Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId CancelSearch {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId DataCollectionApproveMessage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId NSBluetoothPeripheralUsageDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium008Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ButtonEmail {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName009 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium003Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium002 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName005 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// This key and KilometersPerHour are two independent properties. Neither getter refers to
        /// or depends on the other.
        /// </summary>
        public static LocId MilesPerHour {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName008 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName003 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium006Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId UpcomingRisingStar {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// This is a plain LocId like the rest. Any shortening of text implied by the name happens
        /// wherever the value is used, not in this class.
        /// </summary>
        public static LocId LevelAbbreviation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium007 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ErrorEmailSubject {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium008 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ErrorMessage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId DataCollectionRejectMessage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId Loading {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium001 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId KilometersPerHour {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ButtonCancel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId GameTitle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName003Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName006Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId RivalTeam {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName006 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId Away {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId EventStartsIn {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium004Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium006 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium004 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium005Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName007Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubStadium007Welcome {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// This unnumbered Strength key is distinct from the numbered ClubName Strength keys.
        /// Callers that want a club-specific entry must name the numbered property directly.
        /// </summary>
        public static LocId Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// This unnumbered key sits apart from the eight numbered ClubStadium Welcome keys and is
        /// its own property, not derived from any of them.
        /// </summary>
        public static LocId ClubStadiumWelcomeTo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ButtonGotIt {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// This key and Away are separate static properties with no shared state between them.
        /// </summary>
        public static LocId Home {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName007 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ClubName008Strength {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ButtonSend {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ErrorEmailMessage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        public static LocId ErrorEmailHeader {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        
        /// <summary>
        /// The constructor is public, takes no arguments and has an empty body. The NoInlining
        /// attribute is applied to it in the same way as to the getters. Creating an instance gives
        /// access to nothing new, because every property is static and is read through the class
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Others() {
        }
    }
}
