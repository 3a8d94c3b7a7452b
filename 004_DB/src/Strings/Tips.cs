/*
 * Exposes 229 static, read-only LocId properties, and each one builds a new LocId from its own
 * fixed GUID-formatted string literal every time it is read. The class has no fields and no cache,
 * so reading a property changes nothing in this class, and callers can read members in any order.
 * Related families such as the numbered Bunt, Stealing, Pitching, Perks and Scenario entries are
 * scattered through the list rather than grouped. The easiest way to find all members of a family
 * is to search for its name prefix. The only instance member is an empty public constructor.
 */
using Ixtarex.Templates;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Sequences;

namespace Strings 
{
	/// <summary>
	/// Callers reach members through the type name, as in Tips.BuntTip1. The class keeps no state,
	/// so an instance made with the constructor below offers nothing that the type itself does not.
	/// </summary>
	public class Tips
	{
		/// <summary>
		/// Every property has this shape: a getter with no setter that passes one string literal to
		/// the LocId constructor and returns the result. Because each read builds a new LocId, two
		/// reads of PitchingCPUTip1 give two separately constructed values, and whether those
		/// compare equal depends on LocId, not on this class. The PitchingCPU family spans Tip1,
		/// Tip2, Tip2a, Tip2b, Tip2c, Tip3, Tip3a, Tip3b and Tip3c, plus PitchingCPUTitle and
		/// PitchingCPUDesc.
		/// </summary>
		[NoInline]public static LocId PitchingCPUTip1		{get{ return new LocId("db25767a-3579-4b8f-a6f1-e61440bb6705");}}
		/// <summary>
		/// CareerOffenseTip runs 1 to 3, alongside CareerOffenseTitle. The matching defense family,
		/// CareerDefenseTip1 to 4 with CareerDefenseTitle, sits elsewhere in the list. CareerTitle
		/// and CareerDesc stand apart from both families.
		/// </summary>
		[NoInline]public static LocId CareerOffenseTip2		{get{ return new LocId("19f3ff0c-f3f0-4ea3-b4cd-6e68b75f5c68");}}
		/// <summary>
		/// PitchingAttributesTip covers 1, 2, 3, 4, 4a, 4b and 5. The lettered members are separate
		/// properties with their own literals, and nothing in this class links 4a or 4b to 4.
		/// </summary>
		[NoInline]public static LocId PitchingAttributesTip2	{get{ return new LocId("2246852b-2b01-4483-894c-5665b44a13be");}}
		/// <summary>
		/// The stealing entries are StealingTip1, 1a, 1b, 1c and 2 to 7, plus StealingTitle,
		/// StealingDesc and StealingBody. As elsewhere, each lettered entry is an independent
		/// property with its own literal.
		/// </summary>
		[NoInline]public static LocId StealingTip1			{get{ return new LocId("3f91c86c-ee4c-4b2c-9c8e-12cbbe78d4d1");}}
		[NoInline]public static LocId BattingMechanicsTip2	{get{ return new LocId("579a6a7c-6d66-487b-bf80-034ac5827e9c");}}
		/// <summary>
		/// The Bunt headings use three spellings of the prefix: BuntingTipsHeading1 and 2,
		/// BuntTipHeading3, 4 and 5, and BuntTipsHeading3. BuntTipHeading3 and BuntTipsHeading3 are
		/// distinct members with distinct literals. A search on one spelling misses the others, and
		/// renaming either one to match the other would clash with an existing name.
		/// </summary>
		[NoInline]public static LocId BuntTipHeading3		{get{ return new LocId("146574f6-b0a5-4bd9-b7c8-2b380647c0db");}}
		[NoInline]public static LocId StealingTip1b		{get{ return new LocId("d71b7d22-bf58-44ec-95e6-d4c4f0e31b6d");}}
		/// <summary>
		/// TipsTechniques, TipsTitle, ReadMore and ReadMoreButton are single members with no
		/// numbered siblings.
		/// </summary>
		[NoInline]public static LocId TipsTechniques		{get{ return new LocId("9f68bacf-5c32-4ad9-b63b-2858e7ae8567");}}
		/// <summary>
		/// The RSA-prefixed members are RSABenchDesc, RSAEvolveDesc, RSAMainMenuDesc,
		/// RSASubstituteDesc, RSAEvolutionDescription, RSATipPointcutDesc and RSATipPoincutTitle.
		/// The last two spell their middle word differently, so a search on either spelling finds
		/// only one of the pair.
		/// </summary>
		[NoInline]public static LocId RSABenchDesc			{get{ return new LocId("1ad2455c-7bf6-40eb-ae62-eb5e9976ddda");}}
		[NoInline]public static LocId BuntingDesc			{get{ return new LocId("1c2fc7e5-ffc6-4db3-ae2a-ea97ccaee318");}}
		/// <summary>
		/// ScenarioTitle heads two numbered runs, each entry a separate property. Run 1 has
		/// ScenarioTip1 plus suffixes a to e, and run 2 has ScenarioTip2 plus suffixes a to c.
		/// </summary>
		[NoInline]public static LocId ScenarioTitle		{get{ return new LocId("55cc9d7a-fa44-44fc-8085-6af82cba0e95");}}
		/// <summary>
		/// WhatsNewEvolutionTitle has no number, while its siblings WhatsNewEvolutionTitle1, 2 and
		/// 3 do. The descriptions run WhatsNewEvolutionDesc1 to 3 and have no unnumbered entry. The
		/// unnumbered title is a distinct member with its own literal, not an alias of Title1.
		/// </summary>
		[NoInline]public static LocId WhatsNewEvolutionTitle	{get{ return new LocId("da25c76a-d1ed-4c59-8ef3-986f54847068");}}
		/// <summary>
		/// WhatsNewRSADesc also has an unnumbered first entry, followed by WhatsNewRSADesc2 and 3,
		/// and pairs with WhatsNewRSATitle.
		/// </summary>
		[NoInline]public static LocId WhatsNewRSADesc		{get{ return new LocId("8bae0f1d-d3c7-4ceb-89a7-67708f95fba2");}}
		/// <summary>
		/// PitchBreak is numbered from zero: PitchBreak0, 1 and 2 are all present. Every other
		/// numbered family in this class starts at 1.
		/// </summary>
		[NoInline]public static LocId PitchBreak1			{get{ return new LocId("1fe9f347-dbf0-4315-879a-94c6e038a88c");}}
		[NoInline]public static LocId StealingBody			{get{ return new LocId("3464fa94-e169-4527-b3c1-b044f77eafce");}}
		[NoInline]public static LocId BattingOptimumAngle	{get{ return new LocId("bd3ac9a3-ff91-4872-8cec-35cf221b51a0");}}
		[NoInline]public static LocId PitchingCPUTip2		{get{ return new LocId("235b9897-75e5-4caf-80f5-54453f0dd791");}}
		[NoInline]public static LocId BattingContact		{get{ return new LocId("44025ec4-9dcf-4120-bd09-21d95461af35");}}
		[NoInline]public static LocId LeftRightFieldTip1	{get{ return new LocId("1eb51ba9-3fc1-4f22-88ff-b1c14fc6cd65");}}
		/// <summary>
		/// There are eight pitch-type descriptions: Pitch2SeamDesc, Pitch4SeamDesc,
		/// PitchCutterDesc, PitchSliderDesc, PitchScrewBallDesc, PitchChangeUpDesc,
		/// PitchCurveballDesc and PitchEephusDesc. They sit alongside PitchTypesTitle,
		/// PitchTypesDesc and PitchTableSubtitle.
		/// </summary>
		[NoInline]public static LocId Pitch2SeamDesc		{get{ return new LocId("7a888074-e64b-47a3-81fd-9308ac45beb7");}}
		/// <summary>
		/// WhatsNew members mostly come in Title and Desc pairs, but the position of Title varies.
		/// Some names end with it, as in WhatsNewFPSTitle, while others put it right after
		/// WhatsNew: WhatsNewTitleTips, WhatsNewTitleDifficulty, WhatsNewTitleEmotes,
		/// WhatsNewTitleStealing and WhatsNewTitleBunting. A search for only one pattern misses the
		/// other.
		/// </summary>
		[NoInline]public static LocId WhatsNewTitleTips		{get{ return new LocId("ca847cb9-2202-4508-896f-569e29f52e0b");}}
		[NoInline]public static LocId WhatsNewNewPerksDesc	{get{ return new LocId("fb43dad7-d8c5-4e0c-a376-0c43b5b57493");}}
		[NoInline]public static LocId BuntingTipsHeading1	{get{ return new LocId("716ccda8-aec4-455d-9a4b-d6840c982ff8");}}
		/// <summary>
		/// BuntTip is numbered 1 through 14 with no gaps and no lettered variants, fourteen members
		/// in all. They are spread across the class out of numeric order.
		/// </summary>
		[NoInline]public static LocId BuntTip5				{get{ return new LocId("5fa0a821-1632-4ec7-991c-c9fa7f1f790b");}}
		/// <summary>
		/// PitchingExecutionTip runs 1 to 3 under PitchingExecutionTitle. PitchExecutionTimingTitle
		/// and PitchExecutionTimingDesc use the shorter Pitch prefix, so a search for
		/// PitchingExecution does not match them.
		/// </summary>
		[NoInline]public static LocId PitchingExecutionTip1	{get{ return new LocId("7c285659-6532-4ae2-b608-38984e0f2252");}}
		[NoInline]public static LocId WhatsNewFPSDesc		{get{ return new LocId("20b57987-f373-44b1-9ef1-fa07d8b605d7");}}
		/// <summary>
		/// The mode name is spelled two ways: WhatsNewBBRoyalMode and WhatsNewBBRoyalTitle use one
		/// form, while the WhatsNewBBRoyale_Controls pair adds a trailing e and an underscore. Each
		/// member must be referred to exactly as written.
		/// </summary>
		[NoInline]public static LocId WhatsNewBBRoyalMode	{get{ return new LocId("822b23a1-34c6-451a-9f7e-ef66ef2259d1");}}
		[NoInline]public static LocId PitchingCPUTip3a		{get{ return new LocId("a81f1bf3-078d-4475-b25e-cc3baf3f92a8");}}
		[NoInline]public static LocId BuntTip7				{get{ return new LocId("ee7b3e9f-7135-4e5e-b66f-e8023fcfe6f6");}}
		[NoInline]public static LocId WhatsNewTitleDifficulty	{get{ return new LocId("c2db9cd3-e577-4741-91d6-1462ec646a03");}}
		[NoInline]public static LocId PitchLocationDesc		{get{ return new LocId("50f7f639-3c8b-47f4-82ac-aa281fc39900");}}
		[NoInline]public static LocId WhatsNewBBRoyale_ControlsDesc	{get{ return new LocId("e06a7556-8ada-4f54-98db-be1d2a2b7e19");}}
		/// <summary>
		/// ContactTip covers 1, 2, 3 and 3a to 3c, under ContactTitle.
		/// </summary>
		[NoInline]public static LocId ContactTip3b			{get{ return new LocId("033b813f-7b36-4fb9-9802-c45d06647a03");}}
		[NoInline]public static LocId BuntTip10				{get{ return new LocId("ade53c0d-6191-4c5e-9798-a604fd46c2f4");}}
		[NoInline]public static LocId StealingTip3			{get{ return new LocId("5b20d79a-20c0-461e-8903-95c1d37a1e1f");}}
		[NoInline]public static LocId WhatsNewNewCosmeticsDesc	{get{ return new LocId("b2ac0ac0-2be5-4c54-8da7-e93e34f8b0c2");}}
		[NoInline]public static LocId WhatsNewPerksTitle	{get{ return new LocId("6d919c90-46ba-4961-88c1-c209b23d287c");}}
		[NoInline]public static LocId RSAEvolveDesc		{get{ return new LocId("b8e46e9a-59d7-41ff-9c66-c95157c43d40");}}
		[NoInline]public static LocId PitchingCPUTip2a		{get{ return new LocId("ccd3770e-796b-4d5e-aa9e-9dc0cca1140c");}}
		[NoInline]public static LocId BuntTip8				{get{ return new LocId("2cf30cfb-830f-4cfa-8885-a1868d0c5845");}}
		[NoInline]public static LocId LeftRightFieldTip2	{get{ return new LocId("22d7a931-1243-4ad1-8ba2-69ff63c2e8a9");}}
		[NoInline]public static LocId BuntTip2				{get{ return new LocId("e6191f55-edbc-4490-b374-777ab3c7a2ad");}}
		[NoInline]public static LocId PitchingAttributesTip4a	{get{ return new LocId("84d10075-b333-4c7b-926e-26e54d8ef2e8");}}
		[NoInline]public static LocId WhatsNewDifficultyDesc	{get{ return new LocId("36550b9e-0fa0-48fb-bb03-f375c5325a22");}}
		[NoInline]public static LocId WhatsNewRisingStarTeamDesc	{get{ return new LocId("bef4b4b5-230e-4881-a633-9e6ea26c33cd");}}
		[NoInline]public static LocId PitchingExecutionTip2	{get{ return new LocId("e254acb7-e432-4f8d-bfcb-a5387152d5ea");}}
		[NoInline]public static LocId SweetSpotDesc		{get{ return new LocId("72db84d9-ef77-4fb0-a133-e0d0abfb6c82");}}
		[NoInline]public static LocId WhatsNewEvolutionDesc1	{get{ return new LocId("46669f64-7d02-4ff2-b201-60decd17a687");}}
		[NoInline]public static LocId RSAMainMenuDesc		{get{ return new LocId("0b2132ec-d9c6-4e27-828c-7820d99b7cba");}}
		[NoInline]public static LocId WhatsNewBBRoyalTitle	{get{ return new LocId("1a3fc85e-9d08-4c81-9c2f-8dc5cad677f0");}}
		[NoInline]public static LocId PitchingAttributesTip4	{get{ return new LocId("09fbd07c-2d51-4f50-9d72-215e65e5ead8");}}
		[NoInline]public static LocId BuntingTitle			{get{ return new LocId("ea81375a-d236-4d20-b625-6b80db217bfb");}}
		[NoInline]public static LocId PitchCutterDesc		{get{ return new LocId("6978b332-87a3-41e0-9cc1-a0ac99ba2f39");}}
		/// <summary>
		/// BattingAttributesTip runs 1 to 3, with BattingAttributesTitle and BattingAttributesDesc.
		/// BattingTip 1 to 3, BattingTipDesc and BattingTitle form a separate family despite the
		/// shared Batting prefix. BattingTipsSectionTitle, BattingContact and BattingOptimumAngle
		/// belong to neither family.
		/// </summary>
		[NoInline]public static LocId BattingAttributesTip1	{get{ return new LocId("586c75a8-3816-4ab8-9a36-72ef37a0cd24");}}
		[NoInline]public static LocId PitchingAttributesTip1	{get{ return new LocId("d17cac48-10cc-4306-b8f9-c2c75c096e8c");}}
		[NoInline]public static LocId WhatsNewPerksDesc		{get{ return new LocId("6ab5368c-a66a-4334-881c-cadc74b5b5dd");}}
		[NoInline]public static LocId WhatsNewFPSTitle		{get{ return new LocId("0a06b8f5-0b0f-4889-9a3f-2743785dd90c");}}
		[NoInline]public static LocId BuntTip11				{get{ return new LocId("bc27bbd4-0d94-465a-a95b-9062a0830662");}}
		[NoInline]public static LocId BuntTip13				{get{ return new LocId("901cc02b-26c3-4a53-8df0-43addde9278b");}}
		[NoInline]public static LocId BattingAttributesTip2	{get{ return new LocId("2889c4b8-4065-4aa6-a1a9-096b2a436850");}}
		/// <summary>
		/// The UiTip members, WhatsNewBuntUiTip, WhatsNewStealUiTip and WhatsNewEmoteUiTip, have no
		/// Title or Desc partner under the same stem.
		/// </summary>
		[NoInline]public static LocId WhatsNewBuntUiTip		{get{ return new LocId("3fad6f37-8f50-4be0-afbf-502a519bdb64");}}
		/// <summary>
		/// BattingMechanicsTip1 and 2 pair with BattingMechanicsTitle and BattingMechanicsDesc. The
		/// pitching side has only PitchingMechanics and PitchingMechanicsDesc, and the first of
		/// these has no Title suffix.
		/// </summary>
		[NoInline]public static LocId BattingMechanicsTip1	{get{ return new LocId("2c98465f-d5e3-4ac3-a722-6fb95b57081f");}}
		[NoInline]public static LocId PitchingCPUDesc		{get{ return new LocId("73639cb9-50e2-4288-8b4c-d1292d47cf62");}}
		[NoInline]public static LocId TipsTitle			{get{ return new LocId("ae0fae1d-506a-4ddf-b16e-5dbf9b985b76");}}
		[NoInline]public static LocId PerksDesc			{get{ return new LocId("2ef85ec0-381c-41b9-9119-36ba1b4d9283");}}
		/// <summary>
		/// PitchingTip is numbered 1 to 8 with no lettered variants. It sits under PitchingTitle,
		/// PitchingTipsDesc and PitchingTipsSectionTitle.
		/// </summary>
		[NoInline]public static LocId PitchingTip2			{get{ return new LocId("9d15b569-511b-426b-bd8c-3c5437c8e016");}}
		[NoInline]public static LocId PitchingCPUTip2b		{get{ return new LocId("3cc7ba67-a468-4e6a-a9a4-9f6df03da1a8");}}
		[NoInline]public static LocId WhatsNewTitleEmotes	{get{ return new LocId("8f6a7952-8450-40c5-ba5e-ca9ebc6b6ff3");}}
		[NoInline]public static LocId PitchTypesTitle		{get{ return new LocId("c65ee896-2a5d-4f85-9939-1b2dc7e24ab9");}}
		[NoInline]public static LocId BuntTip14				{get{ return new LocId("8e0e7a2f-f704-4878-b69e-b7bed25184c0");}}
		[NoInline]public static LocId PitchingCPUTitle		{get{ return new LocId("f1c53c79-8c1f-4108-af2b-3dffeb560f8c");}}
		[NoInline]public static LocId WhatsNewDailyLoginDesc	{get{ return new LocId("f80a2caa-d4a7-475a-998f-501abe040848");}}
		[NoInline]public static LocId ContactTip3			{get{ return new LocId("0eb530f5-2434-404a-9efa-fb23ced5d160");}}
		[NoInline]public static LocId PitchingTip6			{get{ return new LocId("7d804c2e-72c0-4715-90a2-6be8d5f1fbbe");}}
		/// <summary>
		/// PerksTip spans 1 to 6, with 5 carrying suffixes a to c and 6 carrying a to d, thirteen
		/// members in all, alongside PerksTitle and PerksDesc. WhatsNewPerksTitle,
		/// WhatsNewPerksDesc and WhatsNewNewPerksDesc are separate entries with their own literals.
		/// </summary>
		[NoInline]public static LocId PerksTip5			{get{ return new LocId("4f5778cf-c819-4727-abc3-dd5f884a768c");}}
		[NoInline]public static LocId PitchingTitle		{get{ return new LocId("a29fb119-58ef-40ef-a5d9-a34de266ec2e");}}
		[NoInline]public static LocId PerksTip4			{get{ return new LocId("c6c35a1a-7b78-4dcd-8f4b-981a7af2453d");}}
		[NoInline]public static LocId RSASubstituteDesc		{get{ return new LocId("3ca3305d-7ff0-445b-ae7b-c1c0a5ae7560");}}
		[NoInline]public static LocId CareerDefenseTip2		{get{ return new LocId("c3eb965c-295c-4f15-bcf1-2520af1b5bc1");}}
		[NoInline]public static LocId PitchingAttributesTip4b	{get{ return new LocId("ddf96419-8eeb-4322-a366-32f2a258c5c3");}}
		[NoInline]public static LocId StealingTip6			{get{ return new LocId("dbe45f50-ee60-425e-8428-5d6196aca74b");}}
		[NoInline]public static LocId PitchingExecutionTitle	{get{ return new LocId("3925df13-b080-466f-a4ee-7ad7a07b35ce");}}
		[NoInline]public static LocId WhatsNewEvolutionTitle1	{get{ return new LocId("5cc0ded7-0064-4924-aab3-846ded7f7e75");}}
		[NoInline]public static LocId StealingTip1c		{get{ return new LocId("43fec527-1223-46f1-bdb1-5297aa3290c3");}}
		[NoInline]public static LocId RSATipPointcutDesc	{get{ return new LocId("7e85f64d-b573-4e0c-a2b6-3e631f01cd88");}}
		/// <summary>
		/// RisingStarAthleteTitle, RisingStarAthleteGeneralTitle and RisingStarAthleteTiile are
		/// three distinct members with distinct literals. The first and last differ by one letter,
		/// so any reference must match the exact spelling. The lowercase risingStarGeneralDesc can
		/// be reached only under that exact casing.
		/// </summary>
		[NoInline]public static LocId RisingStarAthleteTitle	{get{ return new LocId("e422a79c-5ce0-43b5-86d1-9d49c2ebfa2f");}}
		[NoInline]public static LocId PerksTip6b			{get{ return new LocId("90211fd0-40ce-40f3-8dae-c62eccc82c81");}}
		[NoInline]public static LocId WhatsNewBuntingDesc	{get{ return new LocId("60ec3c36-c3f9-4959-a13c-c5ab6736a100");}}
		[NoInline]public static LocId BattingTip1			{get{ return new LocId("7c72d991-2545-4500-8115-e82fcd94f963");}}
		[NoInline]public static LocId BattingMechanicsTitle	{get{ return new LocId("64272607-0239-43a3-806c-ce3d47d81e21");}}
		[NoInline]public static LocId PitchingExecutionTip3	{get{ return new LocId("7f17229b-e258-4a42-b17c-8f53a7bdc53c");}}
		[NoInline]public static LocId WhatsNewTitleStealing	{get{ return new LocId("f83c66ac-518a-4e80-a178-2295d7d6ad07");}}
		[NoInline]public static LocId BuntTip9				{get{ return new LocId("d7d7be3d-2da8-484b-8793-c2b4ef070ac7");}}
		[NoInline]public static LocId PitchSliderDesc		{get{ return new LocId("c33b8cd2-c427-45e2-b12a-37e4b3fc893f");}}
		[NoInline]public static LocId PitchingCPUTip3b		{get{ return new LocId("c5fc9af6-bbab-4940-be9c-d88a34a08fd7");}}
		[NoInline]public static LocId ScenarioTip2			{get{ return new LocId("b60910d8-b71a-4f67-9377-5c6a70b81ff8");}}
		[NoInline]public static LocId BattingTitle			{get{ return new LocId("3ada1056-c5b9-4e84-a30a-f4bae8688e76");}}
		[NoInline]public static LocId ContactTitle			{get{ return new LocId("c1da5f51-59aa-4e25-8c6a-dc423f5bdf25");}}
		[NoInline]public static LocId PitchingTip8			{get{ return new LocId("e9ea3a41-a8d8-42cd-9c05-399069da48f3");}}
		[NoInline]public static LocId PitchScrewBallDesc	{get{ return new LocId("d73ab71b-c9c9-4211-a15d-3a6f9de37845");}}
		[NoInline]public static LocId PerksTip6c			{get{ return new LocId("3767abd2-aa72-45e3-86f2-d8d8f16d6473");}}
		[NoInline]public static LocId ContactTip1			{get{ return new LocId("1dea4c23-9d47-47c0-a541-2f49f9ce98b2");}}
		[NoInline]public static LocId PerksTip5a			{get{ return new LocId("122dddbd-6f25-4989-b25a-495a27d93b46");}}
		[NoInline]public static LocId ContactTip2			{get{ return new LocId("0657abcc-28f3-407a-ac2d-930fb5904e8f");}}
		[NoInline]public static LocId ScenarioTip1b		{get{ return new LocId("85d35e4b-7125-445a-a7c8-e306c539ab82");}}
		[NoInline]public static LocId CareerDefenseTip1		{get{ return new LocId("3193b1ed-f004-4506-beb3-9bb1a161721b");}}
		[NoInline]public static LocId Pitch4SeamDesc		{get{ return new LocId("0c920f90-2b55-4f02-b3ff-69b9b019f666");}}
		[NoInline]public static LocId BattingAttributesDesc	{get{ return new LocId("1164ec77-02ee-4656-8b88-3e16a8bf4d7e");}}
		[NoInline]public static LocId PitchingAttributesTip5	{get{ return new LocId("e37d3abb-bcab-4c2f-b9ba-4b9ee0bc656d");}}
		[NoInline]public static LocId PitchLocationTitle	{get{ return new LocId("19f73cd5-dc1b-4905-8e78-dfb9249c9cc3");}}
		[NoInline]public static LocId StealingDesc			{get{ return new LocId("7a15a8d1-3c16-4b08-9ccf-e25ced92e8a4");}}
		[NoInline]public static LocId CareerDesc			{get{ return new LocId("d51360c7-eba1-4f44-9c5f-53e8398f2f81");}}
		[NoInline]public static LocId WhatsNewCosmeticItemsDesc	{get{ return new LocId("6f951bda-cbf4-4623-839d-8a2ae2c7af70");}}
		[NoInline]public static LocId CareerOffenseTip1		{get{ return new LocId("08cb2b99-e0a6-4ae5-9a95-0f948b84c2c2");}}
		[NoInline]public static LocId StadiumTitle			{get{ return new LocId("a42aaf2a-24b7-4bd9-b4b6-96875acc3e09");}}
		[NoInline]public static LocId PitchTableSubtitle	{get{ return new LocId("c67ab4a6-a163-4822-9784-817a5ffc061c");}}
		[NoInline]public static LocId BuntTip4				{get{ return new LocId("1e987835-116b-44a2-8411-6dff59fbbe23");}}
		[NoInline]public static LocId ScenarioTip2b		{get{ return new LocId("779246ac-8cc4-4e24-b0b2-30e8207dc3ad");}}
		[NoInline]public static LocId PitchChangeUpDesc	{get{ return new LocId("2feb0e08-d84b-403c-8dc8-373b2cb7ace7");}}
		[NoInline]public static LocId WhatsNewSplashTitle	{get{ return new LocId("16d7e60e-978e-4ad0-83da-e3889f077ba9");}}
		[NoInline]public static LocId PitchingTip5			{get{ return new LocId("9a2ce414-e468-4635-b98d-5a8b87de50ae");}}
		[NoInline]public static LocId WhatsNewCareerRebalanceDesc	{get{ return new LocId("75648b45-26b4-4443-ae20-1f473bec2316");}}
		[NoInline]public static LocId BattingAttributesTip3	{get{ return new LocId("ac2a218c-67ce-46ff-85a9-0c1c78857c03");}}
		[NoInline]public static LocId ReadMore				{get{ return new LocId("b7de49f9-4089-499c-b93e-da7558c6335e");}}
		[NoInline]public static LocId CareerTitle			{get{ return new LocId("bd193f44-c1d0-4afb-9f48-ea2638e353ee");}}
		[NoInline]public static LocId PitchBreak2			{get{ return new LocId("9c70f2d8-36be-467a-b68c-67e42c58727c");}}
		[NoInline]public static LocId StadiumDesc			{get{ return new LocId("6e83292e-351a-495d-9fc1-d02bdfa41319");}}
		[NoInline]public static LocId WhatsNewGoalsTitle	{get{ return new LocId("d38e71d6-a6fc-4d61-b3bc-567feeba64af");}}
		[NoInline]public static LocId GoPitchTitle			{get{ return new LocId("27e02b5c-bd48-4fc8-8664-5b06f6abf029");}}
		[NoInline]public static LocId StealingTip7			{get{ return new LocId("b32f2274-e705-43e8-a402-f32b8b298068");}}
		/// <summary>
		/// WhatsNewDailyLoginTilte shares its stem with WhatsNewDailyLoginDesc. No member for this
		/// stem ends in Title, so the title must be referenced with the spelling shown here.
		/// </summary>
		[NoInline]public static LocId WhatsNewDailyLoginTilte	{get{ return new LocId("f998d217-4280-448d-9d55-bca3d0e07c17");}}
		[NoInline]public static LocId PitchingMechanicsDesc	{get{ return new LocId("5d3ea636-22df-4f64-b4d9-a8bff05232b1");}}
		[NoInline]public static LocId CareerDefenseTip4		{get{ return new LocId("8c36a680-7b0f-41ab-971a-3edc3a8f7e25");}}
		[NoInline]public static LocId HomeRunTipsDesc		{get{ return new LocId("e70710dd-cdc0-4b1c-8ef8-7c0c50e1983e");}}
		[NoInline]public static LocId BattingTipsSectionTitle	{get{ return new LocId("a51909aa-b0e3-4f27-8091-33c356217bf7");}}
		[NoInline]public static LocId PerksTip3			{get{ return new LocId("0383ac64-469d-46bc-8e78-b1eafb872f8b");}}
		[NoInline]public static LocId PitchingStaminaTitle	{get{ return new LocId("a83de38b-5b45-4fbf-ad4d-ecfb5bf11ce7");}}
		[NoInline]public static LocId PitchExecutionTimingTitle	{get{ return new LocId("71349e7c-f232-475f-9e1a-a68f4550b103");}}
		[NoInline]public static LocId ProbabilityTitle		{get{ return new LocId("add460c9-ab57-4a78-90cc-d202274cd09f");}}
		[NoInline]public static LocId BattingMechanicsDesc	{get{ return new LocId("c9ec7ef9-7c4b-434a-baf0-5cac4082784a");}}
		[NoInline]public static LocId ScenarioTip2c		{get{ return new LocId("0ea884ab-fbd9-473a-8b26-6ef9911405dd");}}
		[NoInline]public static LocId BuntTip1				{get{ return new LocId("3d9dc018-dbfe-46c2-801b-99265ee0f703");}}
		/// <summary>
		/// ProbabilityTip1 and 2 sit under ProbabilityTitle, and LeftRightFieldTip1 and 2 sit under
		/// LeftRightFieldTitle and LeftRightFieldDesc.
		/// </summary>
		[NoInline]public static LocId ProbabilityTip1		{get{ return new LocId("670d77b0-a962-4a49-821d-21f605691388");}}
		[NoInline]public static LocId ReadMoreButton		{get{ return new LocId("d01dba2b-6cdb-4edf-81e9-c300c3dea99f");}}
		[NoInline]public static LocId WhatsNewStealUiTip	{get{ return new LocId("7c6cce55-bb3f-4da1-b87e-1e952aa89225");}}
		[NoInline]public static LocId WhatsNewTitleBunting	{get{ return new LocId("87cc5c7d-ba35-4af8-b60c-399a1c298219");}}
		[NoInline]public static LocId WhatsNewRisingStarTeamTitle	{get{ return new LocId("72db45d0-29ae-4b81-a7b2-0e253ed63ea2");}}
		[NoInline]public static LocId BuntTip12				{get{ return new LocId("bc8dbdcf-1319-41ac-8c94-93aa5a693ba4");}}
		[NoInline]public static LocId ScenarioTip1c		{get{ return new LocId("ad92b8f8-6b3f-4bac-a14b-cabfc519a11b");}}
		[NoInline]public static LocId StealingTip5			{get{ return new LocId("0b0ef77f-8b54-4de4-b943-7ba23af7b3d2");}}
		[NoInline]public static LocId WhatsNewStealingDesc	{get{ return new LocId("dce3ff1a-45a1-474d-bed8-ff2ecda453b7");}}
		[NoInline]public static LocId PitchTypesDesc		{get{ return new LocId("4c69c6c3-3354-47d9-a320-b29d17e192c5");}}
		[NoInline]public static LocId WhatsNewEvolutionDesc2	{get{ return new LocId("549c3b65-ffd7-4ce4-9b11-5c8944fe1db8");}}
		[NoInline]public static LocId RSAEvolutionDescription	{get{ return new LocId("578a51be-fa96-4378-828c-9f96f0b52419");}}
		[NoInline]public static LocId WhatsNewTipsDesc		{get{ return new LocId("0850b8f5-bc9d-4d36-b881-3686b693c2a7");}}
		[NoInline]public static LocId PitchingCPUTip2c		{get{ return new LocId("a0fe6faa-89be-4740-8b9d-938ccd893373");}}
		[NoInline]public static LocId ScenarioTip1d		{get{ return new LocId("ce325783-3bbe-4917-8273-554cdd5f84f6");}}
		[NoInline]public static LocId RSATipPoincutTitle	{get{ return new LocId("9533379f-3fd3-4e8b-b4b1-459c43de60ce");}}
		[NoInline]public static LocId PitchEephusDesc		{get{ return new LocId("9b7dbc56-6454-45c7-92d6-9d4589c8405b");}}
		[NoInline]public static LocId WhatsNewRSATitle		{get{ return new LocId("eff478c5-cfa1-4a81-a44a-0b4cd7e9b91d");}}
		[NoInline]public static LocId PerksTip6			{get{ return new LocId("ec57bed3-536e-442b-a918-ae2d3b16ad48");}}
		[NoInline]public static LocId PitchingAttributesTitle	{get{ return new LocId("e53d9375-1989-4a05-908b-8b5a3c52d0ed");}}
		[NoInline]public static LocId StealingTip4			{get{ return new LocId("032a9055-f1dc-45b3-8df1-af0c232dd3d3");}}
		[NoInline]public static LocId WhatsNewEmoteUiTip	{get{ return new LocId("6801188d-6a4b-48e6-a578-bc62c19a8f4c");}}
		[NoInline]public static LocId WhatsNewRSADesc3		{get{ return new LocId("10b7e024-2a78-47e2-987b-979d1e865874");}}
		[NoInline]public static LocId WhatsNewCosmeticItemsTitle	{get{ return new LocId("9b2274eb-3c54-4c5a-8c15-5178ff860b13");}}
		[NoInline]public static LocId CareerOffenseTitle	{get{ return new LocId("a87f6b09-f879-4914-80b2-edb0b1716d6e");}}
		[NoInline]public static LocId WhatsNewEmotesDesc	{get{ return new LocId("35e19436-ac1f-4f38-b21c-da33459b89d9");}}
		[NoInline]public static LocId BattingTipDesc		{get{ return new LocId("c1df5080-1af7-46d6-a732-60c522dcaeed");}}
		[NoInline]public static LocId BuntingTipsHeading2	{get{ return new LocId("0b22a7d0-bb0a-45fb-9211-847c35739db3");}}
		[NoInline]public static LocId LeftRightFieldTitle	{get{ return new LocId("9efcc2f9-61bb-4d0f-8918-51deb20fedf1");}}
		[NoInline]public static LocId PitchExecutionTimingDesc	{get{ return new LocId("90f171ba-7a05-4e43-8f3b-52085aa3adab");}}
		[NoInline]public static LocId StealingTip2			{get{ return new LocId("ab0f85ab-cbc3-4da1-942e-f51af618927a");}}
		[NoInline]public static LocId PerksTip6a			{get{ return new LocId("538a0717-5f9f-48f2-8967-7eb38a40c1ed");}}
		[NoInline]public static LocId GoPitchDesc			{get{ return new LocId("57c0a073-0a67-4099-a08e-3f840b9794aa");}}
		[NoInline]public static LocId ContactTip3a			{get{ return new LocId("84d3bb9b-e865-49c6-980b-b2afd9fc6a04");}}
		[NoInline]public static LocId PerksTip5b			{get{ return new LocId("24d50737-3121-4f29-8477-17e46d19be74");}}
		[NoInline]public static LocId PerksTip5c			{get{ return new LocId("6d917f90-7d93-4978-8836-cb2e5276b150");}}
		[NoInline]public static LocId ScenarioTip2a		{get{ return new LocId("dfe06e75-23bc-4456-bdf4-8586df1730f4");}}
		[NoInline]public static LocId PitchingCPUTip3c		{get{ return new LocId("028cf970-fb9c-4740-b04d-af5d0a85143c");}}
		[NoInline]public static LocId BuntTipHeading4		{get{ return new LocId("62429fbc-f0b7-4ae2-9d56-269e59470569");}}
		[NoInline]public static LocId WhatsNewEvolutionTitle2	{get{ return new LocId("36476786-3a8a-4cce-a7a6-9a7280a62446");}}
		[NoInline]public static LocId ProbabilityTip2		{get{ return new LocId("a032c1b2-cc91-41d0-98cf-cede793e5e11");}}
		[NoInline]public static LocId WhatsNewNewCosmeticsTitle	{get{ return new LocId("b5e57361-cbcf-4b7c-9525-ca286041f673");}}
		[NoInline]public static LocId BattingTip3			{get{ return new LocId("787692ce-89e4-4f51-9efb-2c653eb3aced");}}
		[NoInline]public static LocId PitchingAttributesTip3	{get{ return new LocId("e8137c24-f5b6-4f0f-84c9-6d02d7ab99ac");}}
		[NoInline]public static LocId CareerOffenseTip3		{get{ return new LocId("cff12441-5639-487f-a830-46f8c86ea484");}}
		[NoInline]public static LocId ContactTip3c			{get{ return new LocId("a98e1cb9-7598-4c8b-8402-e0186dbdb7a9");}}
		[NoInline]public static LocId PerksTip2			{get{ return new LocId("0306fa6b-28c9-436e-a532-070601a78104");}}
		[NoInline]public static LocId BattingAttributesTitle	{get{ return new LocId("279f2ade-6f98-4aff-a3ee-5c126fec2658");}}
		[NoInline]public static LocId WhatsNewGoalsDesc	{get{ return new LocId("22dfeb38-62cf-4fe0-a9f5-4b1e58edd599");}}
		[NoInline]public static LocId ScenarioTip1			{get{ return new LocId("0c230e7a-440b-44c6-bda4-34b60e8df8ea");}}
		[NoInline]public static LocId WhatsNewBBRoyale_ControlsTitle	{get{ return new LocId("f3db89b8-e500-4ca9-9292-33a529a4eb0b");}}
		[NoInline]public static LocId BattingTip2			{get{ return new LocId("ce90f1ca-13a7-4e1c-a879-353311977c1a");}}
		/// <summary>
		/// WhatsNewCareerRebalanceTitle pairs with WhatsNewCareerRebalanceDesc. The cosmetics
		/// entries come in two separate pairs: WhatsNewCosmeticItemsTitle with
		/// WhatsNewCosmeticItemsDesc, and WhatsNewNewCosmeticsTitle with WhatsNewNewCosmeticsDesc.
		/// </summary>
		[NoInline]public static LocId WhatsNewCareerRebalanceTitle	{get{ return new LocId("f474c81d-907b-44f2-b6cb-706098be77ae");}}
		[NoInline]public static LocId StealingTip1a		{get{ return new LocId("dac03b2c-3798-4e15-91b5-7a990f90bf86");}}
		[NoInline]public static LocId PerksTip6d			{get{ return new LocId("b9ddef6d-8fc9-4116-b0cf-6a87ccfc64e3");}}
		[NoInline]public static LocId ScenarioTip1e		{get{ return new LocId("fc8b86f9-1983-47ab-bfae-dc216bcb27f9");}}
		[NoInline]public static LocId PitchCurveballDesc	{get{ return new LocId("913e8b65-b4a3-44ae-bf9c-e00e13489e4d");}}
		[NoInline]public static LocId PitchingTipsSectionTitle	{get{ return new LocId("16aed8c0-e7ee-465a-8381-863f9b2d1609");}}
		[NoInline]public static LocId PitchingTip1			{get{ return new LocId("e5f69614-95e7-484b-a693-547e3fd9218c");}}
		[NoInline]public static LocId CareerDefenseTip3	{get{ return new LocId("b7c69e45-8db0-4acc-bfef-c9a2c31fe954");}}
		[NoInline]public static LocId PerksTip1			{get{ return new LocId("fc4f7384-2f76-4b4b-b9de-8ed2c3c21e63");}}
		[NoInline]public static LocId CareerDefenseTitle	{get{ return new LocId("8e7639be-3301-4fed-a7fd-a4deb5c2a5d2");}}
		[NoInline]public static LocId PerksTitle			{get{ return new LocId("2520e768-7cda-4b87-ba91-8cdd3ec574ab");}}
		[NoInline]public static LocId PitchingTip4			{get{ return new LocId("59ae59a1-b8be-4097-ab68-61459be35025");}}
		/// <summary>
		/// SweetSpot, HomeRunTips, Stadium, GoPitch, PitchLocation and PitchingStamina each appear
		/// only as a Title and Desc pair, with no numbered tips.
		/// </summary>
		[NoInline]public static LocId SweetSpotTitle		{get{ return new LocId("7151c5f6-9fac-4e8b-bba7-4f2bb8f5762b");}}
		[NoInline]public static LocId BuntTip3				{get{ return new LocId("a52aff27-55a1-4a7a-9e86-14a9fe5ba7a6");}}
		[NoInline]public static LocId BuntTipHeading5		{get{ return new LocId("a02844dc-bfe4-4acc-9a2d-9f5bfa88e0e9");}}
		[NoInline]public static LocId PitchingTip3			{get{ return new LocId("4c3e475c-de64-4e14-ae76-05a218deca0c");}}
		/// <summary>
		/// EmotesTip stands alone and is distinct from WhatsNewEmotesDesc, WhatsNewTitleEmotes and
		/// WhatsNewEmoteUiTip.
		/// </summary>
		[NoInline]public static LocId EmotesTip			{get{ return new LocId("289673b4-9c62-4c93-a555-46740aac1034");}}
		[NoInline]public static LocId PitchBreak0			{get{ return new LocId("c0f8284d-0c6a-4b98-8353-d37ab3177ed8");}}
		[NoInline]public static LocId ScenarioTip1a		{get{ return new LocId("7b796506-531d-431d-a525-de8f68787d91");}}
		[NoInline]public static LocId WhatsNewRSADesc2		{get{ return new LocId("64fc19c6-9007-462b-91b4-f16d08f9cf94");}}
		[NoInline]public static LocId PitchingTipsDesc		{get{ return new LocId("39d6f554-9180-4812-a37e-b926a80af7b5");}}
		[NoInline]public static LocId PitchingTip7			{get{ return new LocId("c5e4842b-2cc8-414e-8e95-9aea01ec90d4");}}
		[NoInline]public static LocId PitchingStaminaDesc	{get{ return new LocId("5594d44a-1652-4c1e-b9bb-b33befd1b771");}}
		[NoInline]public static LocId LeftRightFieldDesc	{get{ return new LocId("319a6057-dc80-4260-91b0-88f173f3af00");}}
		[NoInline]public static LocId PitchingMechanics		{get{ return new LocId("92a39f67-e66f-4a49-a1ca-9435e20d76dc");}}
		[NoInline]public static LocId risingStarGeneralDesc	{get{ return new LocId("b72e1cfa-c116-4d9f-9778-ded858ff41f8");}}
		[NoInline]public static LocId PitchingCPUTip3		{get{ return new LocId("23adb99d-1ef9-4060-9dbd-83e08c4482ea");}}
		[NoInline]public static LocId StealingTitle		{get{ return new LocId("85db3a9b-8fbb-4211-8425-9807acb9bcb5");}}
		[NoInline]public static LocId BuntTip6				{get{ return new LocId("7051d55a-200a-4ef2-b438-399b44284aa7");}}
		[NoInline]public static LocId WhatsNewEvolutionTitle3	{get{ return new LocId("7b6cbe3c-790a-4fdb-a9a9-9c5fa4ce98f1");}}
		[NoInline]public static LocId WhatsNewEvolutionDesc3	{get{ return new LocId("927ce5e3-700e-4c0e-821c-c6956751d16d");}}
		[NoInline]public static LocId BuntTipsHeading3		{get{ return new LocId("f80cf619-872f-4e91-9365-45abff8af52a");}}
		[NoInline]public static LocId RisingStarAthleteGeneralTitle	{get{ return new LocId("dedbec57-6f69-4301-87a2-363d7acc622e");}}
		[NoInline]public static LocId RisingStarAthleteTiile	{get{ return new LocId("044a3ebf-9fb8-4656-8748-917c966a0503");}}
		[NoInline]public static LocId HomeRunTipsTitle		{get{ return new LocId("58021bdf-a7b8-42e1-b406-e3536af2cd72");}}

		/// <summary>
		/// No member reads instance state, so creating a Tips object sets nothing up and is not
		/// needed before reading any property.
		/// </summary>
		[NoInline]public Tips()
		{
		}
	}
}
