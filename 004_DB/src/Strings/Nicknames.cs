/*
 * Exposes a fixed set of localization identifiers as static, get-only properties of type LocId,
 * one per nickname entry, in a numbered series followed by a series with descriptive names.
 * Callers read them through the type name, for example Nicknames.Nickname05, and get back whatever
 * LocId the backing field holds. No member of the class computes, looks up or caches anything.
 * Every getter and the constructor carry MethodImplOptions.NoInlining, so the JIT keeps each one
 * as its own method call and does not copy its body into callers. The class has no instance state
 * and needs no particular order of calls.
 */
using Ixtarex;
using Ixtarex.Engine;
using SharedComponents;

namespace Strings
{
	/// <summary>
	/// Holds only static properties and an empty constructor, so an instance has no fields and
	/// carries nothing. C# rejects reading a static property through an instance reference (error
	/// CS0176), so every access must name Nicknames itself. The class is neither static nor sealed,
	/// so it can still be instantiated or derived from. A derived class can reach these properties
	/// but cannot override them, because static members are never virtual.
	/// </summary>
	public class Nicknames
	{
		/// <summary>
		/// Each declaration here is a static get-only auto-property. The compiler emits a hidden
		/// read-only static backing field and a static get_ method that returns it. In C# such a
		/// property can be assigned only by its own initializer or by this class's static
		/// constructor, and this class has neither, so no statement in it ever writes these values.
		/// The NoInlining attribute sits on the get accessor, so it applies to the generated get_
		/// method and not to the property as a whole.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname113 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Declaration order does not follow the numeric suffix. This one, 53, sits between 113 and
		/// 31, and nothing in the class depends on the order in which these lines appear. The
		/// numbered series covers every number from 01 to 117 exactly once, which makes 117
		/// numbered properties. To find a given entry, search by name rather than by position.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname53 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname31 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname14 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname46 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname50 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Suffixes 1 to 9 are zero-padded to two digits, so ordinal string order matches numeric
		/// order within the two-digit range. For example, "Nickname05" and "Nickname10" first
		/// differ at index 8, where '0' is less than '1', so 05 sorts before 10. An unpadded
		/// "Nickname5" would compare '5' with '1' at that index and sort after "Nickname10".
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname05 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname16 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname41 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname98 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname08 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname52 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname09 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname56 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname85 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname116 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname43 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname04 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname44 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname69 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname39 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname93 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname29 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname103 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname37 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname107 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// This is the lowest number in the series. C# rejects two members with the same name in
		/// one class (error CS0102), so a new numbered entry must use an unused suffix. Reusing one
		/// of 01 to 117 will not compile.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname01 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname86 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname71 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname15 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname49 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname82 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// This is the highest number in the series, so the next unused number is 118. Going past
		/// 99 already gives three-digit suffixes, so there is no single width shared by every name.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname117 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname76 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname23 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname95 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname81 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname28 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname48 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname36 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname30 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname111 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname89 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Three-digit suffixes break the padding scheme for string ordering. "Nickname100" and
		/// "Nickname11" agree through "Nickname1", then compare '0' with '1' at index 9, so 100
		/// sorts before 11 and also before 12 through 19. Code that orders these names as text must
		/// parse the digits after "Nickname" as a number to get the 1 to 117 order.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname100 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname18 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname80 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname91 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname73 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname109 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname55 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname83 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname74 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname114 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname75 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname06 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname54 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname101 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname12 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname27 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname57 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Renaming or removing any of these properties breaks callers in two ways. Source that
		/// names the property stops compiling. An assembly already compiled against it fails at run
		/// time with MissingMethodException when it calls the old get_ method. Changing the
		/// property type from LocId changes the getter signature and has the same effect on
		/// compiled callers.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname60 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname70 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname66 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname47 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname40 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname79 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname22 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname33 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname84 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname77 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname96 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname97 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname65 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname20 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname112 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname104 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname26 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname11 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname115 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname51 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname03 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname45 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname90 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname19 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname17 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname32 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname42 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname105 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname13 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname61 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The class never writes any of these properties after type initialization, and each one
		/// is static. Every instance and every thread therefore sees the same single value per
		/// property. The class takes no lock and has nothing to lock around.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname07 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname35 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname02 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname99 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname106 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname94 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname102 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname24 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname63 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname110 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname10 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname88 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname87 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname72 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname34 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname64 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname68 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname59 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname78 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname67 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Because each getter stays a real method, every read costs a call rather than a plain
		/// field load at the call site. Anything that instruments or replaces a method body at run
		/// time acts at every read and is never bypassed by an inlined copy. Removing the attribute
		/// from one getter would let the JIT inline just that one.
		/// </summary>
		static public Ixtarex.Engine.LocId Nickname25 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname21 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname108 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname38 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname58 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname62 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Nickname92 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The descriptive-name series starts here and runs through Guppy, 101 properties in all,
		/// giving 218 properties in the class. Each has exactly the same shape as the numbered
		/// entries: static, get-only, of type LocId, with a non-inlined getter. Unlike the numbered
		/// series, these names carry no numeric position, so nothing here ranks or groups them.
		/// </summary>
		static public Ixtarex.Engine.LocId BloodDiamond { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Icebreaker { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Backburner { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Supersonic { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheSnowball { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId PennyPincher { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Springbok { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BulletTrain { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Overseer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Hurricane { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Achilles { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheBigEasy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId EarlyBird { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Cloudburst { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Chief { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Gooseberry { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId FallGuy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Duster { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId NailBiter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Yamato { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId SilverLining { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Fiddlesticks { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId SwanSong { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// The property name is only an identifier for the getter; callers receive the LocId and
		/// never the name itself. Nothing in the class maps a string to one of these properties.
		/// Fetching an entry from a name held at run time would need reflection over the public
		/// static properties of Nicknames.
		/// </summary>
		static public Ixtarex.Engine.LocId GoodGravy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheHumanHowitzer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Keelback { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Falcon { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Crackpot { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId ApplePie { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Checkmate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheTailor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Ace { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheRepairman { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Tiger { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Overtime { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Derringer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Crusader { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Hillbilly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Meek { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId HunkyDory { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Plato { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Footpad { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId IvoryTower { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Zippy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Whirlwind { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Beanstalk { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BitterPill { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Peanuts { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// Names here are joined PascalCase words with no spaces or punctuation, because each must
		/// be a valid C# identifier. C# compares identifiers case-sensitively, so a new entry that
		/// differs from an existing one only by letter case would still compile as a separate
		/// property.
		/// </summary>
		static public Ixtarex.Engine.LocId PaperTiger { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Angel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId KingKhris { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId FreeLunch { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheBreakneckKid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Viper { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Fiddly { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId MurphysLaw { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Hawk { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId HighFlyer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Slim { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BridgeBurner { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Duke { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Bulldozer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId ElGrande { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BlueStar { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId AnkleBiter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Convict { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Bismarck { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId CloudNine { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Trailblazer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Leafcutter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheMachine { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Pennyworth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Ryusei { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// A static auto-property with no initializer is not read through any type initializer of
		/// its own. Reading one of these properties does no work beyond the getter call and the
		/// field load.
		/// </summary>
		static public Ixtarex.Engine.LocId Spitfire { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Sundial { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId MrChairman { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TheMaestro { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId SilverSpoon { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId DarkMatter { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId DeadRinger { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Albatross { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BallMagnet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Humbug { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Faraday { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BlackBelt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Frostbite { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId BaconBringer { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Marauder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId PipeDream { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Supergiant { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId MonsieurBomb { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Thunderclap { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId FourthWall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId TRex { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Dent { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Teacup { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Gridlock { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId CaptainCorn { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Tinker { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		static public Ixtarex.Engine.LocId Sentinel { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
		/// <summary>
		/// This is the last property. A new entry added after it should copy the same pattern,
		/// including the NoInlining attribute on get, so that it is called like every other
		/// property here. Leaving the attribute off would make that one getter the only one the JIT
		/// may inline.
		/// </summary>
		static public Ixtarex.Engine.LocId Guppy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// The attribute applies to the instance constructor, so each new Nicknames() stays a real
		/// call to the constructor method. The empty body does nothing beyond the implicit call to
		/// the base object constructor. Constructing an instance neither reads nor changes any of
		/// the static properties above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Nicknames() { }
	}
}
