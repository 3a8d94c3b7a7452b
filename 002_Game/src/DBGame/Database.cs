/*
 * Stores each table as a list whose position equals the row type's nested ID enum value, and each
 * settings block as one object. Get casts the ID to int and indexes the list, so it takes constant
 * time and throws ArgumentOutOfRangeException for an ID at or past Count. Find scans one table
 * from the start for the first row whose m_name equals the key; for three tables it also matches
 * m_metaLevel. ToID turns a raw uint position into a typed ID after a bounds check. Both go
 * through the private generic helpers at the end, so the tables must be filled before any lookup.
 */
using System;
using System.Collections.Generic;

namespace DBGame
{
    /// <summary>
    /// The arena game's database: weapons, gear, abilities, effects, orbs, body parts, notifications and settings.
    /// Each list is a table whose rows are referred to by their index (the row type's ID);
    /// each global is one settings row. DatabaseReader fills them from JSON.
    /// </summary>
    public partial class Database
    {
        /// <summary>
        /// Every table starts as an empty list, never null, so Count is 0 and any Get throws until
        /// rows are added. A row's ID is its position, so inserting or removing a row shifts the ID
        /// of every row after it.
        /// </summary>
        public List<Vector> m_vectors = new List<Vector>();
        public List<VFX> m_vFXs = new List<VFX>();
        /// <summary>
        /// Item rows are found by their string m_name. The Item.ID found that way is the key for
        /// weapon, weapon detail, weapon sound, equipment, equipment detail, equipment sound,
        /// consumable and consumable detail rows.
        /// </summary>
        public List<Item> m_items = new List<Item>();
        /// <summary>
        /// Weapon rows use an Item.ID as m_name together with m_metaLevel, so one item can own
        /// several rows, one per meta level.
        /// </summary>
        public List<Weapon> m_weapons = new List<Weapon>();
        public List<WeaponDetail> m_weaponDetails = new List<WeaponDetail>();
        public List<WeaponVisual> m_weaponVisuals = new List<WeaponVisual>();
        public List<WeaponSound> m_weaponSounds = new List<WeaponSound>();
        public List<EquipmentItem> m_equipmentItems = new List<EquipmentItem>();
        public List<EquipmentItemDetail> m_equipmentItemDetails = new List<EquipmentItemDetail>();
        public List<EquipmentItemSound> m_equipmentItemSounds = new List<EquipmentItemSound>();
        public List<Consumable> m_consumables = new List<Consumable>();
        public List<ConsumableDetail> m_consumableDetails = new List<ConsumableDetail>();
        public List<PickupDetail> m_pickupDetails = new List<PickupDetail>();
        public List<GearItemStatDetail> m_gearItemStatDetails = new List<GearItemStatDetail>();
        /// <summary>
        /// The ability, beam, fire pattern, projectile, aoe and effect tables have no Find
        /// overload; their rows are reached only through Get with an ID the caller already holds.
        /// </summary>
        public List<Ability> m_abilities = new List<Ability>();
        public List<AbilityVisual> m_abilityVisuals = new List<AbilityVisual>();
        public List<Beam> m_beams = new List<Beam>();
        public List<FirePattern> m_firePatterns = new List<FirePattern>();
        public List<Projectile> m_projectiles = new List<Projectile>();
        public List<ProjectileSound> m_projectileSounds = new List<ProjectileSound>();
        public List<ArcTrajectoryConfig> m_arcTrajectoryConfigs = new List<ArcTrajectoryConfig>();
        public List<Aoe> m_aoes = new List<Aoe>();
        public List<Effect> m_effects = new List<Effect>();
        public List<AbilityEffect> m_abilityEffects = new List<AbilityEffect>();
        public List<AbilityPassiveEffect> m_abilityPassiveEffects = new List<AbilityPassiveEffect>();
        public List<AirLaunchMovementEffect> m_airLaunchMovementEffects = new List<AirLaunchMovementEffect>();
        public List<AirLaunchMovementConfig> m_airLaunchMovementConfigs = new List<AirLaunchMovementConfig>();
        public List<AoeEffect> m_aoeEffects = new List<AoeEffect>();
        public List<ProjectileEffect> m_projectileEffects = new List<ProjectileEffect>();
        public List<BotPassiveEffect> m_botPassiveEffects = new List<BotPassiveEffect>();
        public List<LobbyEffect> m_lobbyEffects = new List<LobbyEffect>();
        public List<OrbHealthEffect> m_orbHealthEffects = new List<OrbHealthEffect>();
        public List<OrbDamageEffect> m_orbDamageEffects = new List<OrbDamageEffect>();
        public List<OrbAgilityEffect> m_orbAgilityEffects = new List<OrbAgilityEffect>();
        public List<WeaponPassiveEffect> m_weaponPassiveEffects = new List<WeaponPassiveEffect>();
        public List<WeaponDetailPassiveEffect> m_weaponDetailPassiveEffects = new List<WeaponDetailPassiveEffect>();
        /// <summary>
        /// Orbs are found by string name. The orb level tables below have no Find and are reached
        /// through Get, or through ToID when starting from a raw position.
        /// </summary>
        public List<Orb> m_orbs = new List<Orb>();
        public List<OrbHealthLevel> m_orbHealthLevels = new List<OrbHealthLevel>();
        public List<OrbDamageLevel> m_orbDamageLevels = new List<OrbDamageLevel>();
        public List<OrbAgilityLevel> m_orbAgilityLevels = new List<OrbAgilityLevel>();
        public List<OrbFootprint> m_orbFootprints = new List<OrbFootprint>();
        public List<OrbSpawn> m_orbSpawns = new List<OrbSpawn>();
        public List<BodyPart> m_bodyParts = new List<BodyPart>();
        public List<Notification> m_notifications = new List<Notification>();
        /// <summary>
        /// Sponsor item IDs come from ToID or from the caller. The probability table uses
        /// SponsorItem.ID as its m_name key.
        /// </summary>
        public List<SponsorItem> m_sponsorItems = new List<SponsorItem>();
        public List<SponsorActionManagerProbabilitie> m_sponsorActionManagerProbabilities = new List<SponsorActionManagerProbabilitie>();
        /// <summary>
        /// Building pieces are found by string name or by ToID. Brush rows are keyed by
        /// BuildingPiece.ID, so a piece's ID leads to its brush.
        /// </summary>
        public List<BuildingPiece> m_buildingPieces = new List<BuildingPiece>();
        public List<BuildingBrushe> m_buildingBrushes = new List<BuildingBrushe>();
        public List<HudIndicatorConfig> m_hudIndicatorConfigs = new List<HudIndicatorConfig>();
        /// <summary>
        /// Movement settings and movement visuals both use MovementStateType as their key, so one
        /// state value finds a row in each table independently.
        /// </summary>
        public List<CharacterMovementSetting> m_characterMovementSettings = new List<CharacterMovementSetting>();
        public List<CharacterMovementVisual> m_characterMovementVisuals = new List<CharacterMovementVisual>();
        public List<WeaponAnimation> m_weaponAnimations = new List<WeaponAnimation>();
        public List<PickupDropConfig> m_pickupDropConfigs = new List<PickupDropConfig>();
        public List<BattleChest> m_battleChests = new List<BattleChest>();
        public List<ChestContent> m_chestContents = new List<ChestContent>();
        public List<AIBehaviour> m_aIBehaviours = new List<AIBehaviour>();
        /// <summary>
        /// Level configs are keyed by LevelConfigTypes, which has only BaseSetting, so Find can ask
        /// for just that one key.
        /// </summary>
        public List<LevelConfig> m_levelConfigs = new List<LevelConfig>();
        public List<TimeBomb> m_timeBombs = new List<TimeBomb>();
        public List<DeathOnFallParam> m_deathOnFallParams = new List<DeathOnFallParam>();
        public List<CharacterRenderConfig> m_characterRenderConfigs = new List<CharacterRenderConfig>();
        public List<CharacterMovement> m_characterMovements = new List<CharacterMovement>();
        public List<MusicType> m_musicTypes = new List<MusicType>();
        /// <summary>
        /// Monorail paths are keyed by MonorailPartType, an enum key compared by value.
        /// </summary>
        public List<MonorailPath> m_monorailPaths = new List<MonorailPath>();
        public List<PooledTemplate> m_pooledTemplates = new List<PooledTemplate>();
        public List<TruceEffect> m_truceEffects = new List<TruceEffect>();
        public List<BetaUserChestDrop> m_betaUserChestDrops = new List<BetaUserChestDrop>();
        /// <summary>
        /// Settings blocks are created with default field values, so until they are loaded every
        /// number reads 0 and every ID field reads 0, which Get resolves to the first row of its
        /// table. The fields are public, so replacing a block leaves holders of the old reference
        /// reading the old values.
        /// </summary>
        public GlobalNullEntrie m_globalNullEntries = new GlobalNullEntrie();
        public GlobalLineOfSightSetting m_globalLineOfSightSettings = new GlobalLineOfSightSetting();
        public GlobalPlayerConfig m_globalPlayerConfigs = new GlobalPlayerConfig();
        public GlobalPlayerOffset m_globalPlayerOffsets = new GlobalPlayerOffset();
        public GlobalPlayerDeathConfig m_globalPlayerDeathConfigs = new GlobalPlayerDeathConfig();
        public GlobalDefaultCharacter m_globalDefaultCharacter = new GlobalDefaultCharacter();
        public GlobalEffect m_globalEffects = new GlobalEffect();
        public GlobalGhostActionSimulator m_globalGhostActionSimulator = new GlobalGhostActionSimulator();
        public GlobalItemReference m_globalItemReferences = new GlobalItemReference();
        public GlobalJumpPad m_globalJumpPad = new GlobalJumpPad();
        public GlobalJumpConfig m_globalJumpConfigs = new GlobalJumpConfig();
        public GlobalPickupConfig m_globalPickupConfigs = new GlobalPickupConfig();
        public GlobalPickupDropVariable m_globalPickupDropVariables = new GlobalPickupDropVariable();
        public GlobalStealthEffect m_globalStealthEffect = new GlobalStealthEffect();
        public GlobalVariable m_globalVariables = new GlobalVariable();
        public GlobalOrbConfig m_globalOrbConfigs = new GlobalOrbConfig();
        public GlobalDamageMarkersManager m_globalDamageMarkersManager = new GlobalDamageMarkersManager();
        public GlobalHazardAreaVariable m_globalHazardAreaVariables = new GlobalHazardAreaVariable();
        public GlobalHealthPackConfig m_globalHealthPackConfigs = new GlobalHealthPackConfig();
        public GlobalGearSpawnSetting m_globalGearSpawnSettings = new GlobalGearSpawnSetting();

        /// <summary>
        /// Overload resolution picks the table from the ID's enum type, so a Weapon.ID can't reach
        /// another table. A value that is negative or too large, for example (Weapon.ID)7 on a
        /// five-row table, throws ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public Vector Get(Vector.ID id) { return m_vectors[(int)id]; }
        public VFX Get(VFX.ID id) { return m_vFXs[(int)id]; }
        public Item Get(Item.ID id) { return m_items[(int)id]; }
        public Weapon Get(Weapon.ID id) { return m_weapons[(int)id]; }
        public WeaponDetail Get(WeaponDetail.ID id) { return m_weaponDetails[(int)id]; }
        public WeaponVisual Get(WeaponVisual.ID id) { return m_weaponVisuals[(int)id]; }
        public WeaponSound Get(WeaponSound.ID id) { return m_weaponSounds[(int)id]; }
        public EquipmentItem Get(EquipmentItem.ID id) { return m_equipmentItems[(int)id]; }
        public EquipmentItemDetail Get(EquipmentItemDetail.ID id) { return m_equipmentItemDetails[(int)id]; }
        public EquipmentItemSound Get(EquipmentItemSound.ID id) { return m_equipmentItemSounds[(int)id]; }
        public Consumable Get(Consumable.ID id) { return m_consumables[(int)id]; }
        public ConsumableDetail Get(ConsumableDetail.ID id) { return m_consumableDetails[(int)id]; }
        public PickupDetail Get(PickupDetail.ID id) { return m_pickupDetails[(int)id]; }
        public GearItemStatDetail Get(GearItemStatDetail.ID id) { return m_gearItemStatDetails[(int)id]; }
        public Ability Get(Ability.ID id) { return m_abilities[(int)id]; }
        public AbilityVisual Get(AbilityVisual.ID id) { return m_abilityVisuals[(int)id]; }
        public Beam Get(Beam.ID id) { return m_beams[(int)id]; }
        public FirePattern Get(FirePattern.ID id) { return m_firePatterns[(int)id]; }
        public Projectile Get(Projectile.ID id) { return m_projectiles[(int)id]; }
        public ProjectileSound Get(ProjectileSound.ID id) { return m_projectileSounds[(int)id]; }
        public ArcTrajectoryConfig Get(ArcTrajectoryConfig.ID id) { return m_arcTrajectoryConfigs[(int)id]; }
        public Aoe Get(Aoe.ID id) { return m_aoes[(int)id]; }
        public Effect Get(Effect.ID id) { return m_effects[(int)id]; }
        public AbilityEffect Get(AbilityEffect.ID id) { return m_abilityEffects[(int)id]; }
        public AbilityPassiveEffect Get(AbilityPassiveEffect.ID id) { return m_abilityPassiveEffects[(int)id]; }
        public AirLaunchMovementEffect Get(AirLaunchMovementEffect.ID id) { return m_airLaunchMovementEffects[(int)id]; }
        public AirLaunchMovementConfig Get(AirLaunchMovementConfig.ID id) { return m_airLaunchMovementConfigs[(int)id]; }
        public AoeEffect Get(AoeEffect.ID id) { return m_aoeEffects[(int)id]; }
        public ProjectileEffect Get(ProjectileEffect.ID id) { return m_projectileEffects[(int)id]; }
        public BotPassiveEffect Get(BotPassiveEffect.ID id) { return m_botPassiveEffects[(int)id]; }
        public LobbyEffect Get(LobbyEffect.ID id) { return m_lobbyEffects[(int)id]; }
        public OrbHealthEffect Get(OrbHealthEffect.ID id) { return m_orbHealthEffects[(int)id]; }
        public OrbDamageEffect Get(OrbDamageEffect.ID id) { return m_orbDamageEffects[(int)id]; }
        public OrbAgilityEffect Get(OrbAgilityEffect.ID id) { return m_orbAgilityEffects[(int)id]; }
        public WeaponPassiveEffect Get(WeaponPassiveEffect.ID id) { return m_weaponPassiveEffects[(int)id]; }
        public WeaponDetailPassiveEffect Get(WeaponDetailPassiveEffect.ID id) { return m_weaponDetailPassiveEffects[(int)id]; }
        public Orb Get(Orb.ID id) { return m_orbs[(int)id]; }
        public OrbHealthLevel Get(OrbHealthLevel.ID id) { return m_orbHealthLevels[(int)id]; }
        public OrbDamageLevel Get(OrbDamageLevel.ID id) { return m_orbDamageLevels[(int)id]; }
        public OrbAgilityLevel Get(OrbAgilityLevel.ID id) { return m_orbAgilityLevels[(int)id]; }
        public OrbFootprint Get(OrbFootprint.ID id) { return m_orbFootprints[(int)id]; }
        public OrbSpawn Get(OrbSpawn.ID id) { return m_orbSpawns[(int)id]; }
        public BodyPart Get(BodyPart.ID id) { return m_bodyParts[(int)id]; }
        public Notification Get(Notification.ID id) { return m_notifications[(int)id]; }
        public SponsorItem Get(SponsorItem.ID id) { return m_sponsorItems[(int)id]; }
        public SponsorActionManagerProbabilitie Get(SponsorActionManagerProbabilitie.ID id) { return m_sponsorActionManagerProbabilities[(int)id]; }
        public BuildingPiece Get(BuildingPiece.ID id) { return m_buildingPieces[(int)id]; }
        public BuildingBrushe Get(BuildingBrushe.ID id) { return m_buildingBrushes[(int)id]; }
        public HudIndicatorConfig Get(HudIndicatorConfig.ID id) { return m_hudIndicatorConfigs[(int)id]; }
        public CharacterMovementSetting Get(CharacterMovementSetting.ID id) { return m_characterMovementSettings[(int)id]; }
        public CharacterMovementVisual Get(CharacterMovementVisual.ID id) { return m_characterMovementVisuals[(int)id]; }
        public WeaponAnimation Get(WeaponAnimation.ID id) { return m_weaponAnimations[(int)id]; }
        public PickupDropConfig Get(PickupDropConfig.ID id) { return m_pickupDropConfigs[(int)id]; }
        public BattleChest Get(BattleChest.ID id) { return m_battleChests[(int)id]; }
        public ChestContent Get(ChestContent.ID id) { return m_chestContents[(int)id]; }
        public AIBehaviour Get(AIBehaviour.ID id) { return m_aIBehaviours[(int)id]; }
        public LevelConfig Get(LevelConfig.ID id) { return m_levelConfigs[(int)id]; }
        public TimeBomb Get(TimeBomb.ID id) { return m_timeBombs[(int)id]; }
        public DeathOnFallParam Get(DeathOnFallParam.ID id) { return m_deathOnFallParams[(int)id]; }
        public CharacterRenderConfig Get(CharacterRenderConfig.ID id) { return m_characterRenderConfigs[(int)id]; }
        public CharacterMovement Get(CharacterMovement.ID id) { return m_characterMovements[(int)id]; }
        public MusicType Get(MusicType.ID id) { return m_musicTypes[(int)id]; }
        public MonorailPath Get(MonorailPath.ID id) { return m_monorailPaths[(int)id]; }
        public PooledTemplate Get(PooledTemplate.ID id) { return m_pooledTemplates[(int)id]; }
        public TruceEffect Get(TruceEffect.ID id) { return m_truceEffects[(int)id]; }
        public BetaUserChestDrop Get(BetaUserChestDrop.ID id) { return m_betaUserChestDrops[(int)id]; }

        /// <summary>
        /// ToID exists only for these six tables and checks a raw uint position against the table's
        /// Count. With four orb health levels, index 3 yields ID 3 and true; index 4 returns false
        /// and leaves the caller's id untouched, which is why id is passed by ref rather than out.
        /// </summary>
        public bool ToID(uint index, ref BotPassiveEffect.ID id) { return ToID(m_botPassiveEffects, index, ref id); }
        public bool ToID(uint index, ref OrbHealthLevel.ID id) { return ToID(m_orbHealthLevels, index, ref id); }
        public bool ToID(uint index, ref OrbDamageLevel.ID id) { return ToID(m_orbDamageLevels, index, ref id); }
        public bool ToID(uint index, ref OrbAgilityLevel.ID id) { return ToID(m_orbAgilityLevels, index, ref id); }
        public bool ToID(uint index, ref SponsorItem.ID id) { return ToID(m_sponsorItems, index, ref id); }
        public bool ToID(uint index, ref BuildingPiece.ID id) { return ToID(m_buildingPieces, index, ref id); }

        /// <summary>
        /// Each Find compares the key with the row type's m_name field, whose type varies: a
        /// string, an Item.ID, an enum such as NotificationType, or another table's ID. String keys
        /// compare with ==, which is ordinal and case-sensitive, and a null key matches only rows
        /// whose m_name is null. Each call scans the table linearly, so its cost grows with the
        /// table's size.
        /// </summary>
        public bool Find(string key, out VFX.ID id) { return Find(m_vFXs, row => row.m_name == key, out id); }
        public bool Find(string key, out Item.ID id) { return Find(m_items, row => row.m_name == key, out id); }
        /// <summary>
        /// Returns the first row for the item whatever its m_metaLevel. If item X has rows at
        /// positions 4 (meta level 1) and 5 (meta level 2), this overload yields 4. The overload
        /// with key2 = 2 yields 5, and key2 = 3 returns false with ID 0.
        /// </summary>
        public bool Find(Item.ID key, out Weapon.ID id) { return Find(m_weapons, row => row.m_name == key, out id); }
        public bool Find(Item.ID key, uint key2, out Weapon.ID id) { return Find(m_weapons, row => row.m_name == key && row.m_metaLevel == key2, out id); }
        public bool Find(Item.ID key, out WeaponDetail.ID id) { return Find(m_weaponDetails, row => row.m_name == key, out id); }
        public bool Find(string key, out WeaponVisual.ID id) { return Find(m_weaponVisuals, row => row.m_name == key, out id); }
        public bool Find(Item.ID key, out WeaponSound.ID id) { return Find(m_weaponSounds, row => row.m_name == key, out id); }
        /// <summary>
        /// Equipment and consumables follow the weapon pattern: the one-key overload takes the
        /// lowest-positioned row for the item, and the two-key overload requires an exact
        /// m_metaLevel.
        /// </summary>
        public bool Find(Item.ID key, out EquipmentItem.ID id) { return Find(m_equipmentItems, row => row.m_name == key, out id); }
        public bool Find(Item.ID key, uint key2, out EquipmentItem.ID id) { return Find(m_equipmentItems, row => row.m_name == key && row.m_metaLevel == key2, out id); }
        public bool Find(Item.ID key, out EquipmentItemDetail.ID id) { return Find(m_equipmentItemDetails, row => row.m_name == key, out id); }
        public bool Find(Item.ID key, out EquipmentItemSound.ID id) { return Find(m_equipmentItemSounds, row => row.m_name == key, out id); }
        public bool Find(Item.ID key, out Consumable.ID id) { return Find(m_consumables, row => row.m_name == key, out id); }
        public bool Find(Item.ID key, uint key2, out Consumable.ID id) { return Find(m_consumables, row => row.m_name == key && row.m_metaLevel == key2, out id); }
        public bool Find(Item.ID key, out ConsumableDetail.ID id) { return Find(m_consumableDetails, row => row.m_name == key, out id); }
        /// <summary>
        /// Enum keys such as GearItemStatTypes compare by value; if two rows share a key, Find only
        /// ever returns the first.
        /// </summary>
        public bool Find(GearItemStatTypes key, out GearItemStatDetail.ID id) { return Find(m_gearItemStatDetails, row => row.m_name == key, out id); }
        public bool Find(string key, out Orb.ID id) { return Find(m_orbs, row => row.m_name == key, out id); }
        public bool Find(string key, out BodyPart.ID id) { return Find(m_bodyParts, row => row.m_name == key, out id); }
        public bool Find(NotificationType key, out Notification.ID id) { return Find(m_notifications, row => row.m_name == key, out id); }
        /// <summary>
        /// The key is a sponsor item's ID rather than a name, so each probability row is tied to a
        /// sponsor item by that item's position in m_sponsorItems.
        /// </summary>
        public bool Find(SponsorItem.ID key, out SponsorActionManagerProbabilitie.ID id) { return Find(m_sponsorActionManagerProbabilities, row => row.m_name == key, out id); }
        public bool Find(string key, out BuildingPiece.ID id) { return Find(m_buildingPieces, row => row.m_name == key, out id); }
        public bool Find(BuildingPiece.ID key, out BuildingBrushe.ID id) { return Find(m_buildingBrushes, row => row.m_name == key, out id); }
        public bool Find(MovementStateType key, out CharacterMovementSetting.ID id) { return Find(m_characterMovementSettings, row => row.m_name == key, out id); }
        public bool Find(MovementStateType key, out CharacterMovementVisual.ID id) { return Find(m_characterMovementVisuals, row => row.m_name == key, out id); }
        public bool Find(string key, out BattleChest.ID id) { return Find(m_battleChests, row => row.m_name == key, out id); }
        public bool Find(AIBehaviours key, out AIBehaviour.ID id) { return Find(m_aIBehaviours, row => row.m_name == key, out id); }
        public bool Find(LevelConfigTypes key, out LevelConfig.ID id) { return Find(m_levelConfigs, row => row.m_name == key, out id); }
        public bool Find(string key, out TimeBomb.ID id) { return Find(m_timeBombs, row => row.m_name == key, out id); }
        public bool Find(string key, out DeathOnFallParam.ID id) { return Find(m_deathOnFallParams, row => row.m_name == key, out id); }
        public bool Find(CharacterRenderEffectTypes key, out CharacterRenderConfig.ID id) { return Find(m_characterRenderConfigs, row => row.m_name == key, out id); }
        public bool Find(string key, out CharacterMovement.ID id) { return Find(m_characterMovements, row => row.m_name == key, out id); }
        public bool Find(MonorailPartType key, out MonorailPath.ID id) { return Find(m_monorailPaths, row => row.m_name == key, out id); }

        /// <summary>The ID of the first row that matches; false, and the first row's ID, when none does.</summary>
        private static bool Find<TRow, TID>(List<TRow> table, Predicate<TRow> match, out TID id) where TID : struct, Enum
        {
            // FindIndex tests rows in order and stops at the first match. It returns -1 when
            // nothing matches, including on an empty table.
            int index = table.FindIndex(match);
            // An out parameter must be assigned on every path, so a miss is clamped from -1 to 0.
            // The caller then gets the first row's ID and must check the returned bool before
            // using it. Enum.ToObject builds the typed ID from the int whether or not the enum
            // names that value.
            id = (TID)Enum.ToObject(typeof(TID), Math.Max(index, 0));
            return index >= 0;
        }

        /// <summary>The ID of the row at index; false, leaving id as it was, past the end of the table.</summary>
        private static bool ToID<TRow, TID>(List<TRow> table, uint index, ref TID id) where TID : struct, Enum
        {
            // The uint index and the int Count are both widened to long for the comparison, so
            // nothing overflows. The index can't be negative, so 0 on an empty table is the only
            // low edge, and it returns false.
            if (index >= table.Count)
                return false;
            // This line runs only when index is below Count, so the value fits in an int and names
            // a row that exists now. A later change to the table can leave the ID pointing at a
            // different row or past the end.
            id = (TID)Enum.ToObject(typeof(TID), index);
            return true;
        }
    }
}
