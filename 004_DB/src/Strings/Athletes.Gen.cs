// *** Auto Generated Code - Do not modify ***
using Ixtarex.Engine;

namespace Strings
{
	/// <summary>
	/// Holds one static LocId property per athlete name, each tagged with a LocId attribute that
	/// carries a fixed hex number. The properties are declared in no numeric order of their name
	/// suffixes, and some suffix numbers follow the hex numbers closely while others do not, so
	/// neither can be worked out from the other. Code that needs one of these entries should read
	/// the property by name rather than rely on declaration order or arithmetic.
	/// </summary>
	public class Athletes
	{
	  /// <summary>
	  /// Each property pairs a name with the hex number in its attribute, and only the attribute
	  /// ties the property to that number. No statement in this class assigns the property, and its
	  /// setter is private, so outside code cannot assign it through ordinary property syntax.
	  /// Until something sets it, it holds the default value of LocId.
	  /// </summary>
	  [LocId(0x002b0e72)]
	  public static LocId AthleteName83 { get; private set; }
		[LocId(0x002907bd)]
	  public static LocId AthleteName02 { get; private set; }
		[LocId(0x002b0e77)]
	  public static LocId AthleteName109 { get; private set; }
		[LocId(0x002bd46a)]
	  public static LocId AthleteName95 { get; private set; }
		[LocId(0x002b0e4c)]
	  public static LocId AthleteName56 { get; private set; }
		[LocId(0x002b0e75)]
	  public static LocId AthleteName104 { get; private set; }
		[LocId(0x002b0e5a)]
	  public static LocId AthleteName46 { get; private set; }
		[LocId(0x002b0e6e)]
	  public static LocId AthleteName86 { get; private set; }
		[LocId(0x002b0e5d)]
	  public static LocId AthleteName53 { get; private set; }
		[LocId(0x002b0e50)]
	  public static LocId AthleteName54 { get; private set; }
		[LocId(0x002b0e60)]
	  public static LocId AthleteName91 { get; private set; }
		[LocId(0x002b0e6a)]
	  public static LocId AthleteName71 { get; private set; }
		[LocId(0x002b0e48)]
	  public static LocId AthleteName50 { get; private set; }
		[LocId(0x002b0e63)]
	  public static LocId AthleteName98 { get; private set; }
		[LocId(0x002b0e67)]
	  public static LocId AthleteName117 { get; private set; }
		[LocId(0x002b0e66)]
	  public static LocId AthleteName114 { get; private set; }
		/// <summary>
		/// The attribute numbers here do not all share one prefix, as this entry and a few others
		/// show, so code should not assume the numbers fall in one contiguous block.
		/// </summary>
		[LocId(0x002907da)]
	  public static LocId AthleteName31 { get; private set; }
		[LocId(0x002b0e4e)]
	  public static LocId AthleteName37 { get; private set; }
		[LocId(0x002b0e74)]
	  public static LocId AthleteName99 { get; private set; }
		[LocId(0x002b0e53)]
	  public static LocId AthleteName06 { get; private set; }
		[LocId(0x002b0e6f)]
	  public static LocId AthleteName84 { get; private set; }
		[LocId(0x002b0e59)]
	  public static LocId AthleteName45 { get; private set; }
		[LocId(0x002b0e5b)]
	  public static LocId AthleteName07 { get; private set; }
		[LocId(0x002b0e76)]
	  public static LocId AthleteName105 { get; private set; }
		[LocId(0x002bd45a)]
	  public static LocId AthleteName51 { get; private set; }
		[LocId(0x002bd6e8)]
	  public static LocId AthleteName81 { get; private set; }
		[LocId(0x002b0e4d)]
	  public static LocId AthleteName57 { get; private set; }
		[LocId(0x002b0e78)]
	  public static LocId AthleteName03 { get; private set; }
		[LocId(0x002bd44e)]
	  public static LocId AthleteName60 { get; private set; }
		[LocId(0x002b0e52)]
	  public static LocId AthleteName01 { get; private set; }
		[LocId(0x002b0e7c)]
	  public static LocId AthleteName13 { get; private set; }
		[LocId(0x002bd464)]
	  public static LocId AthleteName102 { get; private set; }
		[LocId(0x002b0e7d)]
	  public static LocId AthleteName35 { get; private set; }
		[LocId(0x002bd46b)]
	  public static LocId AthleteName116 { get; private set; }
		[LocId(0x002b0e7e)]
	  public static LocId AthleteName20 { get; private set; }
		[LocId(0x002bd479)]
	  public static LocId AthleteName106 { get; private set; }
		[LocId(0x002bd450)]
	  public static LocId AthleteName44 { get; private set; }
		[LocId(0x002b0e7f)]
	  public static LocId AthleteName21 { get; private set; }
		[LocId(0x002b0e80)]
	  public static LocId AthleteName76 { get; private set; }
		[LocId(0x002b0e81)]
	  public static LocId AthleteName30 { get; private set; }
		[LocId(0x002b0e82)]
	  public static LocId AthleteName17 { get; private set; }
		[LocId(0x002b0e83)]
	  public static LocId AthleteName69 { get; private set; }
		[LocId(0x002b0e69)]
	  public static LocId AthleteName27 { get; private set; }
		[LocId(0x002b0e84)]
	  public static LocId AthleteName92 { get; private set; }
		[LocId(0x002b0e85)]
	  public static LocId AthleteName19 { get; private set; }
		[LocId(0x002b0e86)]
	  public static LocId AthleteName93 { get; private set; }
		[LocId(0x002b0e87)]
	  public static LocId AthleteName108 { get; private set; }
		[LocId(0x002b0e88)]
	  public static LocId AthleteName65 { get; private set; }
		[LocId(0x002b0e89)]
	  public static LocId AthleteName62 { get; private set; }
		[LocId(0x002b0e8a)]
	  public static LocId AthleteName43 { get; private set; }
		[LocId(0x002b0e8b)]
	  public static LocId AthleteName14 { get; private set; }
		[LocId(0x002b0e8c)]
	  public static LocId AthleteName41 { get; private set; }
		[LocId(0x002b0e8d)]
	  public static LocId AthleteName79 { get; private set; }
		[LocId(0x002b0e8e)]
	  public static LocId AthleteName74 { get; private set; }
		[LocId(0x002b0e8f)]
	  public static LocId AthleteName16 { get; private set; }
		[LocId(0x002b0e90)]
	  public static LocId AthleteName18 { get; private set; }
		[LocId(0x002b0e91)]
	  public static LocId AthleteName77 { get; private set; }
		[LocId(0x002b0e92)]
	  public static LocId AthleteName110 { get; private set; }
		[LocId(0x002b0e93)]
	  public static LocId AthleteName42 { get; private set; }
		[LocId(0x002907c0)]
	  public static LocId AthleteName28 { get; private set; }
		[LocId(0x002b0e94)]
	  public static LocId AthleteName89 { get; private set; }
		[LocId(0x002b0e95)]
	  public static LocId AthleteName63 { get; private set; }
		[LocId(0x002b0e96)]
	  public static LocId AthleteName88 { get; private set; }
		[LocId(0x002b0e97)]
	  public static LocId AthleteName59 { get; private set; }
		[LocId(0x002bd470)]
	  public static LocId AthleteName70 { get; private set; }
		[LocId(0x002bd680)]
	  public static LocId AthleteName82 { get; private set; }
		[LocId(0x002b0e98)]
	  public static LocId AthleteName22 { get; private set; }
		[LocId(0x002bd6e9)]
	  public static LocId AthleteName25 { get; private set; }
		[LocId(0x002b0e99)]
	  public static LocId AthleteName55 { get; private set; }
		[LocId(0x002b0e9a)]
	  public static LocId AthleteName112 { get; private set; }
		[LocId(0x002bd45b)]
	  public static LocId AthleteName100 { get; private set; }
		[LocId(0x002b0e9b)]
	  public static LocId AthleteName68 { get; private set; }
		[LocId(0x002b0e9d)]
	  public static LocId AthleteName09 { get; private set; }
		[LocId(0x002b0e9e)]
	  public static LocId AthleteName113 { get; private set; }
		[LocId(0x002bd447)]
	  public static LocId AthleteName05 { get; private set; }
		[LocId(0x002b0e9f)]
	  public static LocId AthleteName10 { get; private set; }
		[LocId(0x002bd681)]
	  public static LocId AthleteName80 { get; private set; }
		[LocId(0x002b0ea0)]
	  public static LocId AthleteName64 { get; private set; }
		[LocId(0x002bd456)]
	  public static LocId AthleteName111 { get; private set; }
		[LocId(0x002bd04d)]
	  public static LocId AthleteName33 { get; private set; }
		[LocId(0x002b0ea2)]
	  public static LocId AthleteName47 { get; private set; }
		[LocId(0x002bd6ea)]
	  public static LocId AthleteName90 { get; private set; }
		[LocId(0x002b0ea3)]
	  public static LocId AthleteName26 { get; private set; }
		[LocId(0x002bd465)]
	  public static LocId AthleteName08 { get; private set; }
		[LocId(0x002b0ea5)]
	  public static LocId AthleteName32 { get; private set; }
		[LocId(0x002bd45d)]
	  public static LocId AthleteName107 { get; private set; }
		[LocId(0x002b0ea9)]
	  public static LocId AthleteName101 { get; private set; }
		[LocId(0x002b0e4b)]
	  public static LocId AthleteName29 { get; private set; }
		[LocId(0x002b0eab)]
	  public static LocId AthleteName12 { get; private set; }
		[LocId(0x002b0eac)]
	  public static LocId AthleteName04 { get; private set; }
		[LocId(0x002b0ead)]
	  public static LocId AthleteName96 { get; private set; }
		[LocId(0x002b0eae)]
	  public static LocId AthleteName73 { get; private set; }
		[LocId(0x002bd45c)]
	  public static LocId AthleteName87 { get; private set; }
		[LocId(0x002bd682)]
	  public static LocId AthleteName72 { get; private set; }
		[LocId(0x002b0eaf)]
	  public static LocId AthleteName11 { get; private set; }
		[LocId(0x002bd471)]
	  public static LocId AthleteName75 { get; private set; }
		[LocId(0x002b0eb0)]
	  public static LocId AthleteName34 { get; private set; }
		[LocId(0x002bd04c)]
	  public static LocId AthleteName78 { get; private set; }
		[LocId(0x002b0eb1)]
	  public static LocId AthleteName85 { get; private set; }
		[LocId(0x002907c7)]
	  public static LocId AthleteName58 { get; private set; }
		[LocId(0x002bd46c)]
	  public static LocId AthleteName97 { get; private set; }
		[LocId(0x002bd462)]
	  public static LocId AthleteName103 { get; private set; }
		[LocId(0x002b0e46)]
	  public static LocId AthleteName24 { get; private set; }
		[LocId(0x002bd04e)]
	  public static LocId AthleteName67 { get; private set; }
		[LocId(0x002b0eb2)]
	  public static LocId AthleteName40 { get; private set; }
		[LocId(0x002907b4)]
	  public static LocId AthleteName23 { get; private set; }
		[LocId(0x002b0eb4)]
	  public static LocId AthleteName52 { get; private set; }
		[LocId(0x0028d0c3)]
	  public static LocId AthleteName36 { get; private set; }
		[LocId(0x002bd6eb)]
	  public static LocId AthleteName15 { get; private set; }
		[LocId(0x002bd469)]
	  public static LocId AthleteName94 { get; private set; }
		[LocId(0x002bd44f)]
	  public static LocId AthleteName49 { get; private set; }
		[LocId(0x002b0eb9)]
	  public static LocId AthleteName39 { get; private set; }
		[LocId(0x002b0eba)]
	  public static LocId AthleteName48 { get; private set; }
		[LocId(0x002b0ebb)]
	  public static LocId AthleteName66 { get; private set; }
		[LocId(0x002b0ebc)]
	  public static LocId AthleteName115 { get; private set; }
		[LocId(0x002b0ebd)]
	  public static LocId AthleteName38 { get; private set; }
		[LocId(0x002b0ebe)]
	  public static LocId AthleteName61 { get; private set; }
		/// <summary>
		/// Although every property is static, this constructor is an instance constructor, so it
		/// runs only when an Athletes object is created. Reading a static property before any
		/// instance exists does not run it.
		/// </summary>
		public Athletes()
		{
			// Passes the new instance to LocIdsPopulator.Populate. Because the properties are
			// static, whatever that call sets is shared by the class and every instance, and
			// creating a second instance calls Populate again on the same shared properties.
			LocIdsPopulator.Populate(this);
		}
	}

	/// <summary>
	/// Holds static LocId properties for baseball positions, mostly as Full and Short pairs of the
	/// same role, such as PitcherFull and PitcherShort. Batter appears only as BatterFull and
	/// BatterShort, and each pair member carries its own hex number in its attribute. As in
	/// Athletes, the declaration order mixes the pairs, so code should pick the entry by name.
	/// </summary>
	public class BaseballRoles
	{
	  /// <summary>
	  /// This entry's attribute number has a different prefix from most of the others in this
	  /// class, while its partner StartingPitcherShort does not. The members of a pair are
	  /// therefore not bound to adjacent numbers.
	  /// </summary>
	  [LocId(0x002907b5)]
	  public static LocId StartingPitcherFull { get; private set; }
		/// <summary>
		/// Short and Full variants are separate properties with separate numbers, so code choosing
		/// between a short and a full label must name the variant it wants; nothing here maps one
		/// to the other.
		/// </summary>
		[LocId(0x0028d0f3)]
	  public static LocId ReliefPitcherShort { get; private set; }
		[LocId(0x0028d09d)]
	  public static LocId DesignatedHitterFull { get; private set; }
		[LocId(0x0028d095)]
	  public static LocId BatterFull { get; private set; }
		[LocId(0x0028d0d5)]
	  public static LocId ThirdBaseFull { get; private set; }
		[LocId(0x0028d0cb)]
	  public static LocId CenterFieldShort { get; private set; }
		[LocId(0x0028d0eb)]
	  public static LocId CatcherShort { get; private set; }
		[LocId(0x0028d093)]
	  public static LocId BatterShort { get; private set; }
		[LocId(0x0028d104)]
	  public static LocId LeftFieldShort { get; private set; }
		[LocId(0x0028d120)]
	  public static LocId SecondBaseShort { get; private set; }
		[LocId(0x0028d0c7)]
	  public static LocId CenterFieldFull { get; private set; }
		[LocId(0x0028d126)]
	  public static LocId ShortStopFull { get; private set; }
		[LocId(0x0028d0ff)]
	  public static LocId PitcherFull { get; private set; }
		[LocId(0x0028d103)]
	  public static LocId RightFieldShort { get; private set; }
		[LocId(0x0028d09b)]
	  public static LocId DesignatedHitterShort { get; private set; }
		[LocId(0x0028d0aa)]
	  public static LocId FirstBaseFull { get; private set; }
		[LocId(0x0028d128)]
	  public static LocId ShortStopShort { get; private set; }
		[LocId(0x0028d108)]
	  public static LocId LeftFieldFull { get; private set; }
		[LocId(0x0028d105)]
	  public static LocId PitcherShort { get; private set; }
		[LocId(0x0028d0ae)]
	  public static LocId FirstBaseShort { get; private set; }
		[LocId(0x0028d125)]
	  public static LocId ThirdBaseShort { get; private set; }
		[LocId(0x0028d0f8)]
	  public static LocId ReliefPitcherFull { get; private set; }
		[LocId(0x0028d10b)]
	  public static LocId RightFieldFull { get; private set; }
		[LocId(0x0028d11b)]
	  public static LocId StartingPitcherShort { get; private set; }
		[LocId(0x0028d121)]
	  public static LocId SecondBaseFull { get; private set; }
		[LocId(0x0028d0e9)]
	  public static LocId CatcherFull { get; private set; }
		/// <summary>
		/// Like the Athletes constructor, this runs only when a BaseballRoles object is created and
		/// is the only code in the class. Static reads that happen before construction see whatever
		/// the properties held at that time.
		/// </summary>
		public BaseballRoles()
		{
			// Hands this instance to the same populator as Athletes does. A property added to this
			// class would need both the LocId attribute and the same static, private-set shape as
			// its neighbours to match every entry shown here.
			LocIdsPopulator.Populate(this);
		}
	}

}
