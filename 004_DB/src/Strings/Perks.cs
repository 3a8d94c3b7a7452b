/*
 * Exposes static, read-only LocId properties that name perk text entries in four groups: Batting,
 * Pitching, Fielding and Running. Each property is a getter-only auto-property with no
 * initializer, and no code in the class assigns any of them. As written, each getter returns its
 * compiler-generated static readonly backing field, which starts as LocId's default value. Callers
 * read the properties directly: there is no lookup method, no shared mutable state, and no
 * required order of access. The NoInlining attribute on every accessor keeps each read a real call
 * into the getter.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine;

namespace Strings
{
	/// <summary>
	/// Holds only static members, yet the class is not declared static and keeps a public
	/// constructor, so instances can be created. An instance has no fields of its own and reaches
	/// nothing the static properties do not already expose. Properties are not grouped or sorted by
	/// category, number or suffix, so find or add an entry by its full name rather than by its
	/// position.
	/// </summary>
	public class Perks
	{
		/// <summary>
		/// Each name is a category, the word Perk, a two-digit number and a suffix. Name, NameDesc
		/// and Achievement with the same category and number form one perk's set. For
		/// FieldingPerk13 those are this property, FieldingPerk13Name and
		/// FieldingPerk13Achievement, which are spread through the class. Keep the zero padding
		/// (Perk05, not Perk5) when adding names, because every number below ten here uses it.
		/// </summary>
		public static LocId FieldingPerk13NameDesc
		{
			// NoInlining stops the JIT from copying this getter's body into its callers, so each
			// read of the property runs the accessor as a separate method call. The getter only
			// reads its backing field, so removing the attribute would change whether a read is a
			// call, not what value it returns.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// A getter-only auto-property like this can be assigned only from a property initializer
		/// or from this class's static constructor. Neither exists here, so giving the property a
		/// real value means adding one of those. Adding a setter would also let code outside the
		/// class write the value.
		/// </summary>
		public static LocId PitchingPerk38Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk19NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk02NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// BattingPerk11 has all three entries: Name, NameDesc and this Achievement. Renaming one
		/// member of a set without the others breaks the pattern that pairs them by shared category
		/// and number.
		/// </summary>
		public static LocId BattingPerk11Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk26Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk01Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Pitching numbers in this class run from 34 through 55 with none missing. The Batting,
		/// Fielding and Running groups skip numbers. PitchingPerk50 has Name, NameDesc and
		/// Achievement entries.
		/// </summary>
		public static LocId PitchingPerk50NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk10NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk53NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk38Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk28Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk24Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk07Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk31Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk22Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk32Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk17NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk44Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk45Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk36NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk13Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk14NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk38NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk39Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Running numbers are sparse: 04, 08 and 12, then 25 through 33. Code that builds these
		/// names from a loop counter must not assume that every number in a range has a property.
		/// </summary>
		public static LocId RunningPerk08Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk27Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk41NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk32NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk18NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk15Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk09Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk54Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk48Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk39NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk42Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk04Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk07NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk10Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk46NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk20NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk43NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk47NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk44NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk04Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk18Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk11Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk30NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk43Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk05NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk12Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk54Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk13Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk55Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk50Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk55Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk44Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk16Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk29Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk22NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk47Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk50Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk03NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk37Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk08Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk35NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk21Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk01Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk08NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk52NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk14Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk30Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk25Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk11NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk16NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk42NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk45NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk48Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk20Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk17Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk35Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk37NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk14Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk23NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk21NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk28Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk35Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk31NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk49Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk04NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk46Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk40Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk51Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk45Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk12NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk48NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk24NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk02Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk17Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk34Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk29Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk09Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk24Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk52Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk06Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk34Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk52Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk09NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk29NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk06NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk46Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk33NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk51NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk36Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk26NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk15NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk27Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk33Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk07Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk02Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk23Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk39Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk53Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk21Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk55NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk30Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk26Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk37Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk54NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk23Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk40NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk28NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk19Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk32Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk22Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk40Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk42Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk25Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk33Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk49NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk34NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk49Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk19Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk41Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk03Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk53Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk05Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk41Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk05Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk25NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk15Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk03Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk12Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk01NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk43Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk51Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk27NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk20Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk06Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk36Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk31Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk16Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId PitchingPerk47Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk10Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk18Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Batting numbers start at 02 and reach 27, with no 01 and with 04, 05, 08 and 09 skipped.
		/// BattingPerk12 has Name, NameDesc and Achievement entries.
		/// </summary>
		public static LocId BattingPerk12Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk18Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk13Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk12Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Fielding numbers cover 01 through 18 except 10, 11 and 12. FieldingPerk03 has its Name
		/// here, its NameDesc next, and its Achievement entry further down.
		/// </summary>
		public static LocId FieldingPerk03Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk03NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk16Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk04Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk08Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// RunningPerk26 appears as Name, NameDesc and Achievement. A read of any of them does
		/// nothing beyond the call, so they can be read in any order and any number of times.
		/// Nothing in the class writes the backing field, so every read returns the same value.
		/// </summary>
		public static LocId RunningPerk26Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk07Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk25NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk02NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk17NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk07Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk27Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk08Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk04NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk13NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk27NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk14Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk14Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk27Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk04Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk13Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk08NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk16NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk07NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk25Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk26Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk15Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk06NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk15NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk03Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk25Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk18NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId RunningPerk26NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk02Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk06Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk17Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk17Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk16Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk14NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk06Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId FieldingPerk02Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk12NameDesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static LocId BattingPerk18Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// This is the last static property. A new entry can go anywhere in the class, because
		/// nothing here depends on declaration order. It should use the same NoInlining getter
		/// shape and a name that fits the category, number and suffix pattern.
		/// </summary>
		public static LocId BattingPerk15Achievement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Declared explicitly so that it can carry NoInlining; the implicit default constructor
		/// could not hold an attribute. It is empty because the class has no instance fields. It
		/// does not touch the static properties, which belong to the type rather than to any
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Perks()
		{
		}
	}
}
