/*
 * Maps gear-related names to localization identifiers. Every property builds an
 * Ixtarex.Engine.LocId from two arguments. The first is the fixed table name "Gear", and the
 * second is a key string spelled the same as the property in every case here. Callers read a
 * property instead of typing both strings, so a misspelled property name fails to compile. A
 * misspelled key literal inside this class would still compile. Nothing is stored: each getter
 * runs the LocId constructor again on every read, so the class has no shared state and no required
 * call order.
 */
namespace Strings {
    /// <summary>
    /// The class holds only static getters and no fields. It is not marked static, so new Gear()
    /// still compiles, but no instance is needed to reach any entry.
    /// </summary>
    public class Gear {
        
        /// <summary>
        /// The property name and the key are separate literals. Renaming the property leaves the
        /// key "TitleTestItem" unchanged, and editing the key alone keeps callers compiling while
        /// pointing them at a different key.
        /// </summary>
        public static Ixtarex.Engine.LocId TitleTestItem {
            get {
                // A fresh LocId is built on each read. Code that keeps one value and compares it
                // with a later read depends on how LocId defines equality, which nothing in this
                // class controls.
                return new Ixtarex.Engine.LocId("Gear", "TitleTestItem");
            }
        }
        
        /// <summary>
        /// The five Chest keys are not grouped together. ChestWinner, ChestTopHalf, ChestBottomHalf
        /// and ChestTutorial appear further down, so searching by the prefix is the dependable way
        /// to find them all.
        /// </summary>
        public static Ixtarex.Engine.LocId ChestTopTen {
            get {
                return new Ixtarex.Engine.LocId("Gear", "ChestTopTen");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleSMG {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleSMG");
            }
        }
        
        /// <summary>
        /// This is one of three rarity keys here, with GearRarityEpic and GearRarityCommon further
        /// down. A new rarity needs its own property, because nothing here derives a key from a
        /// rarity value.
        /// </summary>
        public static Ixtarex.Engine.LocId GearRarityRare {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearRarityRare");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleSniperLaser {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleSniperLaser");
            }
        }
        
        /// <summary>
        /// This key uses lowercase "gun", as TitleMinigunSlowNet does, while TitleMiniGun and
        /// DescriptionMiniGun use "Gun". Each key literal copies its property's casing, so these
        /// are distinct strings.
        /// </summary>
        public static Ixtarex.Engine.LocId TitleMinigunFireRate {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleMinigunFireRate");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleShield {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleShield");
            }
        }
        
        /// <summary>
        /// The eight Stat keys are scattered through the class rather than listed together: Range,
        /// DPS, RateOfFire, Damage, Cooldown, Duration, AbilityDamage and Speed.
        /// </summary>
        public static Ixtarex.Engine.LocId StatRange {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatRange");
            }
        }
        
        /// <summary>
        /// Like the other Description entries, this one is a separate key from its Title
        /// counterpart. Changing one leaves the other untouched.
        /// </summary>
        public static Ixtarex.Engine.LocId DescriptionTimeBomb {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionTimeBomb");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleMinigunSlowNet {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleMinigunSlowNet");
            }
        }
        
        public static Ixtarex.Engine.LocId StatDPS {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatDPS");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionRadar {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionRadar");
            }
        }
        
        public static Ixtarex.Engine.LocId StatRateOfFire {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatRateOfFire");
            }
        }
        
        /// <summary>
        /// This is separate from MessageLocked further down. Each builds its own key, so editing
        /// one property's literal does not affect the other.
        /// </summary>
        public static Ixtarex.Engine.LocId MessageBodyPartLocked {
            get {
                return new Ixtarex.Engine.LocId("Gear", "MessageBodyPartLocked");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleRifle {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleRifle");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionRocketLauncher {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionRocketLauncher");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleTimeBomb {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleTimeBomb");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionSuperRifle {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionSuperRifle");
            }
        }
        
        /// <summary>
        /// The GearType group has three keys here: Tool, Weapon and Consumable. Each is its own
        /// property, and nothing maps a type value to one of them.
        /// </summary>
        public static Ixtarex.Engine.LocId GearTypeTool {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearTypeTool");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionDrone {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionDrone");
            }
        }
        
        public static Ixtarex.Engine.LocId MessageWeaponUnlock {
            get {
                return new Ixtarex.Engine.LocId("Gear", "MessageWeaponUnlock");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleJetboots {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleJetboots");
            }
        }
        
        public static Ixtarex.Engine.LocId GearTypeWeapon {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearTypeWeapon");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionHealthKit {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionHealthKit");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionStealth {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionStealth");
            }
        }
        
        /// <summary>
        /// TitleRocketLauncher, TitleSuperRocketLauncher and TitleRocketTriple are three
        /// independent keys. A caller picks one directly, since nothing in this class relates them.
        /// </summary>
        public static Ixtarex.Engine.LocId TitleSuperRocketLauncher {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleSuperRocketLauncher");
            }
        }
        
        public static Ixtarex.Engine.LocId StatDamage {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatDamage");
            }
        }
        
        /// <summary>
        /// This entry is returned like every other one, as a bare LocId. Any values combined into
        /// its text must come from whatever consumes the LocId, not from this getter.
        /// </summary>
        public static Ixtarex.Engine.LocId GearRarityAndType {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearRarityAndType");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleSniperRifle {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleSniperRifle");
            }
        }
        
        /// <summary>
        /// TitleTeleport and TitleTeleporter are both present as different keys, as are
        /// TitleStealth and TitleStealthCloak. Choosing between each pair is left to the caller.
        /// </summary>
        public static Ixtarex.Engine.LocId TitleTeleport {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleTeleport");
            }
        }
        
        public static Ixtarex.Engine.LocId ChestWinner {
            get {
                return new Ixtarex.Engine.LocId("Gear", "ChestWinner");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleShotgunBigBlast {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleShotgunBigBlast");
            }
        }
        
        /// <summary>
        /// This getter passes only the table and key. Any quantity shown alongside it is not
        /// carried by the returned LocId.
        /// </summary>
        public static Ixtarex.Engine.LocId MessageQuantity {
            get {
                return new Ixtarex.Engine.LocId("Gear", "MessageQuantity");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleShotgun {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleShotgun");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleTeleporter {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleTeleporter");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleStealthCloak {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleStealthCloak");
            }
        }
        
        public static Ixtarex.Engine.LocId MessageLocked {
            get {
                return new Ixtarex.Engine.LocId("Gear", "MessageLocked");
            }
        }
        
        /// <summary>
        /// MessageMaxLevel and CurrentLevel are separate keys. Neither getter takes a level number,
        /// so any number involved is supplied elsewhere.
        /// </summary>
        public static Ixtarex.Engine.LocId MessageMaxLevel {
            get {
                return new Ixtarex.Engine.LocId("Gear", "MessageMaxLevel");
            }
        }
        
        public static Ixtarex.Engine.LocId ChestTopHalf {
            get {
                return new Ixtarex.Engine.LocId("Gear", "ChestTopHalf");
            }
        }
        
        public static Ixtarex.Engine.LocId ChestBottomHalf {
            get {
                return new Ixtarex.Engine.LocId("Gear", "ChestBottomHalf");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleRocketTriple {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleRocketTriple");
            }
        }
        
        /// <summary>
        /// DescriptionTestItem pairs by name with TitleTestItem at the top of the class. The two
        /// share only the stem of their key strings.
        /// </summary>
        public static Ixtarex.Engine.LocId DescriptionTestItem {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionTestItem");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionChainsaw {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionChainsaw");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionMiniGun {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionMiniGun");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionJetboots {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionJetboots");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionSMG {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionSMG");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionRifle {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionRifle");
            }
        }
        
        public static Ixtarex.Engine.LocId MessageArena {
            get {
                return new Ixtarex.Engine.LocId("Gear", "MessageArena");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleRocketLauncher {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleRocketLauncher");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionSuperRocketLauncher {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionSuperRocketLauncher");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionShotgun {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionShotgun");
            }
        }
        
        /// <summary>
        /// CurrentLevel is the only key in this class without a Title, Description, Stat, Message,
        /// Chest, GearType or GearRarity prefix.
        /// </summary>
        public static Ixtarex.Engine.LocId CurrentLevel {
            get {
                return new Ixtarex.Engine.LocId("Gear", "CurrentLevel");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleDrone {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleDrone");
            }
        }
        
        public static Ixtarex.Engine.LocId StatCooldown {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatCooldown");
            }
        }
        
        public static Ixtarex.Engine.LocId StatDuration {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatDuration");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionMines {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionMines");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleSuperRifle {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleSuperRifle");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleSmgFireRate {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleSmgFireRate");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleMines {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleMines");
            }
        }
        
        /// <summary>
        /// This is the last of the three GearType keys; Tool and Weapon appear earlier. The getter
        /// still builds a new LocId on every read.
        /// </summary>
        public static Ixtarex.Engine.LocId GearTypeConsumable {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearTypeConsumable");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionTeleporter {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionTeleporter");
            }
        }
        
        public static Ixtarex.Engine.LocId StatAbilityDamage {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatAbilityDamage");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleMiniGun {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleMiniGun");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleRadar {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleRadar");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleHealthKit {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleHealthKit");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionSniperRifle {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionSniperRifle");
            }
        }
        
        public static Ixtarex.Engine.LocId ChestTutorial {
            get {
                return new Ixtarex.Engine.LocId("Gear", "ChestTutorial");
            }
        }
        
        /// <summary>
        /// GearRarityEpic and GearRarityCommon sit next to each other here, while GearRarityRare is
        /// near the top.
        /// </summary>
        public static Ixtarex.Engine.LocId GearRarityEpic {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearRarityEpic");
            }
        }
        
        public static Ixtarex.Engine.LocId GearRarityCommon {
            get {
                return new Ixtarex.Engine.LocId("Gear", "GearRarityCommon");
            }
        }
        
        public static Ixtarex.Engine.LocId DescriptionShield {
            get {
                return new Ixtarex.Engine.LocId("Gear", "DescriptionShield");
            }
        }
        
        public static Ixtarex.Engine.LocId StatSpeed {
            get {
                return new Ixtarex.Engine.LocId("Gear", "StatSpeed");
            }
        }
        
        public static Ixtarex.Engine.LocId TitleRifleGrenade {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleRifleGrenade");
            }
        }
        
        /// <summary>
        /// To add a key, copy this pattern, setting both the property name and the second
        /// constructor argument to the new key. The first argument stays "Gear" for every entry in
        /// this class.
        /// </summary>
        public static Ixtarex.Engine.LocId TitleStealth {
            get {
                return new Ixtarex.Engine.LocId("Gear", "TitleStealth");
            }
        }
    }
}
