/*
 * Turns routed gameplay, reward-chest, spectator and upgrade events into analytics server events.
 * Each handler reads what it needs from its event args, from the per-player entries in
 * gameplay.PlayerRecords and from gameplay.RoundId. It then calls a typed TrackGs or TrackServer
 * helper, which packs its arguments into an anonymous object and hands it, with a ServerEvents
 * constant, to TrackServerEvent. The handlers share the gameplay object, the
 * playerMovementCheckIndex cursor that PlayerDied adjusts, and the
 * defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented value used for payload
 * fields the handlers have no data for.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Sequences;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using UserInterface.BridgeTypes;

namespace Game
{
    public partial class GameTrackingComponent : TrackingComponent, IFastAccess
    {
        /// <summary>
        /// Adds up one player's round rewards for each of the three soft currencies and reports
        /// each total as a battle currency-earned event. No event is sent for a player whose record
        /// says they started as a spectator.
        /// </summary>
        private void OnRoundResults(IRoutedEventNode sender, RoundResults roundResults)
        {
            // All three totals start at zero, so a currency with no matching reward is still
            // reported, with currency_earned 0.
            int softCurrency1 = 0;
            int softCurrency2 = 0;
            int softCurrency3 = 0;

            // Rewards of the same type are summed. For example, rewards SoftCurrency1×10,
            // SoftCurrency2×5 and SoftCurrency1×3 give totals of 13, 5 and 0. Reward types with no
            // case in the switch add nothing.
            for (int i = 0; i < roundResults.combatRewards.Count; i++)
            {
                switch (roundResults.combatRewards[i].type)
                {
                    case MatchRewardType.SoftCurrency1:
                        softCurrency1 += roundResults.combatRewards[i].quantity;
                        break;

                    case MatchRewardType.SoftCurrency2:
                        softCurrency2 += roundResults.combatRewards[i].quantity;
                        break;

                    case MatchRewardType.SoftCurrency3:
                        softCurrency3 += roundResults.combatRewards[i].quantity;
                        break;

                    // HardCurrency3 and HardCurrency4 rewards fall into empty cases and are not
                    // counted.
                    case MatchRewardType.HardCurrency3:
                        break;

                    case MatchRewardType.HardCurrency4:
                        break;
                }
            }

            // The record is looked up by the same playerId that is later sent as fed_id. Because
            // the spectator check runs after the loop, the totals are summed even when nothing is
            // reported.
            var rec = gameplay.PlayerRecords[roundResults.playerId];
            if (rec.StartedAsSpectator)
                return;

            // Three events go out in a fixed order, one per soft currency, all in the
            // CURRENCY_EARNED group.
            TrackGsCurrencyEarnedBattle(softCurrency1, ServerCurrency.SOFT_CURRENCY_1, ServerEventGroup.CURRENCY_EARNED, roundResults.playerId);
            TrackGsCurrencyEarnedBattle(softCurrency2, ServerCurrency.SOFT_CURRENCY_2, ServerEventGroup.CURRENCY_EARNED, roundResults.playerId);
            TrackGsCurrencyEarnedBattle(softCurrency3, ServerCurrency.SOFT_CURRENCY_3, ServerEventGroup.CURRENCY_EARNED, roundResults.playerId);
        }

        /// <summary>
        /// Reports the currency from an opened chest. It is always tagged as SOFT_CURRENCY_1, and
        /// the chest type is the default value cast to ServerChestType.
        /// </summary>
        void OnRewardChestCurrencyOpened(IRoutedEventNode sender, RewardChestCurrencyOpenedArgs chest)
        {
            TrackGsCurrencyEarnedReceivedChest(chest.ServerCurrencyEarnt, ServerCurrency.SOFT_CURRENCY_1, ServerEventGroup.CURRENCY_EARNED, chest.playerID, (ServerChestType)defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented);
        }
        void OnRewardChestItemsOpened(IRoutedEventNode sender, RewardChestItemsOpenedArgs chest)
        {
            // The gear item is mapped to a ServerItemName through GetItemNameFromMetaID. Source
            // and item type are fixed as CHEST and COSMETIC_ITEM, whatever the item is.
            TrackGsReceiveItem(ServerEventGroup.RECEIVE, chest.playerID, ServerIncomeSource.CHEST, GetItemNameFromMetaID(chest.gearItem), ServerItemType.COSMETIC_ITEM, chest.quantity);
        }
        void OnRewardChestTimerSkipped(IRoutedEventNode sender, RewardChestSkippedArgs chest)
        {
            // Passes the args through unchanged, except that the store is fixed as SHOP.
            TrackGsBuySkipChestTimer(chest.ServerCurrency_spent, chest.ServerCurrency_type, ServerEventGroup.BUY, chest.fed_id, ServerScreen.SHOP, chest.time_skipped);
        }

        void OnSpectatorAction(IRoutedEventNode sender, SpectatorItemUsedArgs args)
        {
            // The spectator action is converted to a tracking id by
            // ConvertSponsorItemToTrackingID, and the round id is read from gameplay at the moment
            // of the event.
            TrackGsSpectatorActionPerformed(ServerEventGroup.COMBAT, args.fed_id, ConvertSponsorItemToTrackingID(args.spectator_action), args.location_x,
                args.location_y, gameplay.RoundId, args.spectator_energy);
        }

        void OnSpectatorActionDamageDone(IRoutedEventNode sender, SpectatorActionDamageDoneArgs args)
        {
            // With no spectator id there is no record to look up, so nothing is tracked.
            if (args.spectatorGameplayID == null)
                return;

            // The fed id and energy come from the spectator's record as it stands when the event
            // arrives, not from the args.
            var spectatorRecord = gameplay.PlayerRecords[args.spectatorGameplayID];

            string fed_id = spectatorRecord.fedId;
            int energy = spectatorRecord.Energy;

            // Every hit sends a damage event. A fatal hit also sends a kill event with the same
            // payload, so it produces two events.
            TrackGsSpectatorActionDamageDealt(ServerEventGroup.COMBAT, fed_id, args.damageDone, args.spectatorAction, args.location.X, args.location.Y, args.wasOpeningChest, gameplay.RoundId, energy);
            if (args.wasFatal)
                TrackGsSpectatorActionKill(ServerEventGroup.COMBAT, fed_id, args.damageDone, args.spectatorAction, args.location.X, args.location.Y, args.wasOpeningChest, gameplay.RoundId, energy);
        }

        void OnCombatantRoundEntry(IRoutedEventNode sender, RoundEntryCombatantEventArgs args)
        {
            // The combatant's playerLevel is sent in the progress_index01 field.
            TrackGsCombatantRoundEntry(ServerEventGroup.COMBAT, args.fedID, args.location.X, args.location.Y, args.playerLevel, gameplay.RoundId);
        }

        void OnSpectatorRoundEntry(IRoutedEventNode sender, RoundEntrySpectatorEventArgs args)
        {
            // The spectator's influence is sent in the progress_index02 field.
            TrackGsSpectatorRoundEntry(ServerEventGroup.COMBAT, args.fedID, args.spectatorInfluence, gameplay.RoundId, args.spectatorEnergy);
        }

        void OnGhostFollow(IRoutedEventNode sender, GhostFollowedPlayerArgs args)
        {
            // Nothing is tracked when no combatant is being followed.
            if (args.combatant == null)
                return;

            // The spectator's fed id and energy come from its record, while the followed fed id
            // and position come from the combatant object.
            var spectatorRecord = gameplay.PlayerRecords[args.spectatorGameplayID];

            var fed_id = spectatorRecord.fedId;
            var energy = spectatorRecord.Energy;

            // The followed position is reported as X and Z in location_x and location_y, because
            // the ground plane is X/Z.
            TrackGsSpectatorFollowsCombatant(ServerEventGroup.COMBAT, fed_id, args.combatant.FedID, args.combatant.GameObject.WorldPosition.X, args.combatant.WorldPosition.Z, gameplay.RoundId, energy);
        }

        void OnHealthPackUsed(IRoutedEventNode sender, HealthPackUsedArgs args)
        {

        }

        void OnItemUsed(IRoutedEventNode sender, ItemUsedArgs args)
        {

        }

        void OnRingOfDeathDamage(IRoutedEventNode sender, RingOfDeathDamageArgs args)
        {
            var loc = args.player.WorldPosition.Sizzle.XZ;

            string fed_id = args.player.FedID;
            // The damage was truncated to an int when the event was raised, so 12.7 is sent as
            // 12. The ring id is the gameplay's hazardRingEndIndex at the moment of the hit.
            TrackGsRingOfDeathDamageDealt(ServerEventGroup.COMBAT, args.player.FedID, args.damage, args.player.WorldPosition.X, args.player.WorldPosition.Z, gameplay.hazardRingEndIndex, gameplay.RoundId);
            // The kill event is sent in addition to the damage event, with the same values,
            // whenever IsAlive reads false at the moment this handler runs.
            if (!args.player.IsAlive)
                TrackGsRingOfDeathKill(ServerEventGroup.COMBAT, args.player.FedID, args.damage, args.player.WorldPosition.X, args.player.WorldPosition.Z, gameplay.hazardRingEndIndex, gameplay.RoundId);
        }

        void OnReceivedChest(IRoutedEventNode sender, ReceiveChestArgs args)
        {
        }

        void OnUpgradeItem(IRoutedEventNode sender, UpgradedItemArgs args)
        {
            // The cost is read from upgradeCost.m_coins and reported as SOFT_CURRENCY_1, and the
            // store is fixed as BATTLE_STORE.
            int upgradeCost = args.cardData.Value.upgradeCost.m_coins;
            int gearLevel = args.cardData.Value.level;
            var itemName = GetItemNameFromMetaID(args.cardData.Value.gearItem);
            TrackGsUpgradeItem(upgradeCost, ServerCurrency.SOFT_CURRENCY_1, ServerEventGroup.UPGRADE, args.fedID, gearLevel, itemName, ServerScreen.BATTLE_STORE);
        }

        void DisconnectPlayer(TORBELIX.sim.Player p)
        {

        }

        void PlayerDied(IRoutedEventNode sender, PlayerDeathArgs e)
        {
            // Decrements the cursor when the dead player's position in the alive list is at or
            // before it. If that entry is removed from the list, the cursor then still points at
            // the same surviving player. For example, cursor 5 with death at 3 gives 4, death at 5
            // gives 4, and death at 7 leaves 5.
            if (!(playerMovementCheckIndex < e.positionInAliveList))
                playerMovementCheckIndex--;

            // The damage and health orb levels are truncated to int and sent as battle_gear_level
            // and battle_player_level. opening_chest is 1 or 0. friendly_flag, gear_level and
            // stealth_zone get the default value.
            TrackGsCombatantDeath((int)e.player.DamageOrbLevel, (int)e.player.HealthOrbLevel, ServerEventGroup.COMBAT, e.player.FedID, defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented,
                defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented, e.player.WorldPosition.X, e.player.WorldPosition.Z,
                e.player.GetIsOpeningChest() ? 1 : 0, gameplay.RoundId, defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented);
        }

        /// <summary>
        /// Maps a gear item's tracking id text to a ServerItemName through DBGame.TrackingIds.
        /// </summary>
        ServerItemName GetItemNameFromMetaID(DBMeta.GearItem gear)
        {
            DBGame.TrackingIds enumVal;
            // The bool result is ignored. When parsing fails, enumVal is left as the enum's
            // default, so failure and the default member are handled the same way. Enum.TryParse
            // is case-sensitive here and also accepts numeric text.
            Enum.TryParse<DBGame.TrackingIds>(gear.m_trackingId, out enumVal);

            // Both unparsable ids and the default member are reported as AGE_RESET.
            if (enumVal == default)
                return ServerItemName.AGE_RESET;
            else return (ServerItemName)enumVal;
        }

        /// <summary>
        /// Like every Track helper below, this builds an anonymous object whose property names are
        /// taken from the parameter names. Renaming a parameter therefore renames that field in the
        /// object passed to TrackServerEvent.
        /// </summary>
        protected void TrackGsBuySkipChestTimer(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerScreen store_id, int time_skipped)
        {
            // Field order in the object follows the order of the parameters.
            TrackServerEvent(ServerEvents.GS_BUY_SKIP_CHEST_TIMER, new { currency_spent, currency_type, event_group, fed_id, store_id, time_skipped });
        }

        protected void TrackGsBuyChest(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerChestType purchased_chest_type, ServerScreen store_id)
        {
            TrackServerEvent(ServerEvents.GS_BUY_CHEST, new { currency_spent, currency_type, event_group, fed_id, purchased_chest_type, store_id });
        }

        protected void TrackGsBuyMissingSoftCurrency(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerItemName item_name, int missing_soft_currency_amount, ServerScreen store_id)
        {
            TrackServerEvent(ServerEvents.GS_BUY_MISSING_SOFT_CURRENCY, new { currency_spent, currency_type, event_group, fed_id, item_name, missing_soft_currency_amount, store_id });
        }

        protected void TrackGsBuySoftCurrency(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerScreen store_id)
        {
            TrackServerEvent(ServerEvents.GS_BUY_SOFT_CURRENCY, new { currency_spent, currency_type, event_group, fed_id, store_id });
        }

        /// <summary>
        /// Every argument is forwarded unchanged. The short parameter names become the field names
        /// of the payload.
        /// </summary>
        protected void TrackServerGlotUsersDevice(string carrier, string d_country, string d_lang, string d_name, int encr, string fw, string glot_rev, int jb)
        {
            TrackServerEvent(ServerEvents.GLOT_USER_S_DEVICE, new { carrier, d_country, d_lang, d_name, encr, fw, glot_rev, jb });
        }

        protected void TrackServerGladsViewAds(string ad, string additional_params, ServerAdsInteraction ads_interaction, int campaign_id, int creative_id, ServerInterruptReason interrupt_reason, int location_id, int time_spent)
        {
            TrackServerEvent(ServerEvents.GLADS_VIEW_ADS, new { ad, additional_params, ads_interaction, campaign_id, creative_id, interrupt_reason, location_id, time_spent });
        }

        protected void TrackGsCurrencyEarnedIncentivisedAd(string advertisement_id, int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_INCENTIVISED_AD, new { advertisement_id, currency_earned, currency_type, event_group, fed_id });
        }

        /// <summary>
        /// gear_aquired and friendly_flag are int fields, so flag-like values are passed as
        /// numbers, not bools.
        /// </summary>
        protected void TrackGsChestOpened(int battle_gear_level, int battle_player_level, string chest_id, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_aquired, int gear_level, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_CHEST_OPENED, new { battle_gear_level, battle_player_level, chest_id, event_group, fed_id, friendly_flag, gear_aquired, gear_level, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// Always carries exactly six slot fields, so fewer equipped actions still need a value for
        /// every slot.
        /// </summary>
        protected void TrackGsSpectatorActionsEquipped(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, string round_instance_id, ServerItemName slot_1, ServerItemName slot_2, ServerItemName slot_3, ServerItemName slot_4, ServerItemName slot_5, ServerItemName slot_6, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_SPECTATOR_ACTIONS_EQUIPPED, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, round_instance_id, slot_1, slot_2, slot_3, slot_4, slot_5, slot_6, stealth_zone });
        }

        protected void TrackGsTimeLimitedEvent(ServerEventGroup event_group, string fed_id, int level_id, int participated, string round_instance_id, string tle_event_id)
        {
            TrackServerEvent(ServerEvents.GS_TIME_LIMITED_EVENT, new { event_group, fed_id, level_id, participated, round_instance_id, tle_event_id });
        }

        protected void TrackGsCurrencyEarnedAchievement(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_ACHIEVEMENT, new { currency_earned, currency_type, event_group, fed_id });
        }

        protected void TrackServerGameOptionsProfileSliderUpdate(string client_id, int config_version, string device_id, string manufacturer, string model, string profile_used)
        {
            TrackServerEvent(ServerEvents.GAME_OPTIONS_PROFILE_SLIDER_UPDATE, new { client_id, config_version, device_id, manufacturer, model, profile_used });
        }

        protected void TrackServerGameOptionsFpsReport(string cc_p, string client_id, int config_version, string cp_name, string cpu_p, string device_id, float fps_average, float fps_max, float fps_min, string gpu_p, string manufacturer, string mem_p, string model)
        {
            TrackServerEvent(ServerEvents.GAME_OPTIONS_FPS_REPORT, new { cc_p, client_id, config_version, cp_name, cpu_p, device_id, fps_average, fps_max, fps_min, gpu_p, manufacturer, mem_p, model });
        }

        protected void TrackGsCurrencyEarnedQuest(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, int quest_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_QUEST, new { currency_earned, currency_type, event_group, fed_id, quest_id });
        }

        protected void TrackGsCurrencyEarnedSpectating(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_SPECTATING, new { currency_earned, currency_type, event_group, fed_id });
        }

        protected void TrackGsQuest(ServerEventGroup event_group, string fed_id, int objective_id, int quest_id)
        {
            TrackServerEvent(ServerEvents.GS_QUEST, new { event_group, fed_id, objective_id, quest_id });
        }

        /// <summary>
        /// OnRoundResults calls this once for each soft currency, with the player id as fed_id.
        /// </summary>
        protected void TrackGsCurrencyEarnedBattle(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_BATTLE, new { currency_earned, currency_type, event_group, fed_id });
        }

        protected void TrackServerGameOptionsDeviceSpecs(string device_id, string gpu, int height_px, string manufacturer, int max_cpu_freq, string model, int no_cores, int total_mem, int width_px)
        {
            TrackServerEvent(ServerEvents.GAME_OPTIONS_DEVICE_SPECS, new { device_id, gpu, height_px, manufacturer, max_cpu_freq, model, no_cores, total_mem, width_px });
        }

        protected void TrackGsCurrencyEarnedPurchasedChest(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerChestType purchased_chest_type)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_PURCHASED_CHEST, new { currency_earned, currency_type, event_group, fed_id, purchased_chest_type });
        }

        /// <summary>
        /// OnSpectatorRoundEntry fills progress_index02 with the spectator's influence.
        /// </summary>
        protected void TrackGsSpectatorRoundEntry(ServerEventGroup event_group, string fed_id, int progress_index02, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_SPECTATOR_ROUND_ENTRY, new { event_group, fed_id, progress_index02, round_instance_id, spectator_energy });
        }

        /// <summary>
        /// OnRewardChestCurrencyOpened calls this with SOFT_CURRENCY_1 and a chest type cast from
        /// the default value.
        /// </summary>
        protected void TrackGsCurrencyEarnedReceivedChest(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerChestType received_chest_type)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_RECEIVED_CHEST, new { currency_earned, currency_type, event_group, fed_id, received_chest_type });
        }

        protected void TrackGsBuyStoreRefresh(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, ServerScreen store_id)
        {
            TrackServerEvent(ServerEvents.GS_BUY_STORE_REFRESH, new { currency_spent, currency_type, event_group, fed_id, store_id });
        }

        /// <summary>
        /// Unlike TrackGsAbilityKill, this payload has no opponent_friendly_flag or
        /// opponent_stealth_zone fields.
        /// </summary>
        protected void TrackGsWeaponKill(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, int hp_change, ServerItemName item_name, float location_x, float location_y, string opponent_fed_id, int opponent_opening_chest, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_WEAPON_KILL, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, hp_change, item_name, location_x, location_y, opponent_fed_id, opponent_opening_chest, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// The opponent's friendly flag and stealth zone are strings here, while the actor's own
        /// flag and zone are ints.
        /// </summary>
        protected void TrackGsAbilityKill(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, int hp_change, ServerItemName item_name, float location_x, float location_y, string opponent_fed_id, string opponent_friendly_flag, int opponent_opening_chest, string opponent_stealth_zone, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_ABILITY_KILL, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, hp_change, item_name, location_x, location_y, opponent_fed_id, opponent_friendly_flag, opponent_opening_chest, opponent_stealth_zone, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// OnUpgradeItem supplies the coin cost, the card level as gear_level and the mapped item
        /// name.
        /// </summary>
        protected void TrackGsUpgradeItem(int currency_spent, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, int gear_level, ServerItemName item_name, ServerScreen store_id)
        {
            TrackServerEvent(ServerEvents.GS_UPGRADE_ITEM, new { currency_spent, currency_type, event_group, fed_id, gear_level, item_name, store_id });
        }

        /// <summary>
        /// hp_change is an int, so callers pass damage that is already whole. location_y carries
        /// the world Z coordinate from OnRingOfDeathDamage.
        /// </summary>
        protected void TrackGsRingOfDeathDamageDealt(ServerEventGroup event_group, string fed_id, int hp_change, float location_x, float location_y, int ring_of_death_id, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_RING_OF_DEATH_DAMAGE_DEALT, new { event_group, fed_id, hp_change, location_x, location_y, ring_of_death_id, round_instance_id });
        }

        protected void TrackGsCurrencyEarnedTimeLimitedEvent(int currency_earned, ServerCurrency currency_type, ServerEventGroup event_group, string fed_id, string tle_event_id)
        {
            TrackServerEvent(ServerEvents.GS_CURRENCY_EARNED_TIME_LIMITED_EVENT, new { currency_earned, currency_type, event_group, fed_id, tle_event_id });
        }

        /// <summary>
        /// location_x and location_y are floats, so positions go out without rounding.
        /// </summary>
        protected void TrackGsMoveInput(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, float location_x, float location_y, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_MOVE_INPUT, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, location_x, location_y, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// OnCombatantRoundEntry fills progress_index01 with the player's level.
        /// </summary>
        protected void TrackGsCombatantRoundEntry(ServerEventGroup event_group, string fed_id, float location_x, float location_y, int progress_index01, string round_instance_id)
        {
            TrackServerEvent(ServerEvents.GS_COMBATANT_ROUND_ENTRY, new { event_group, fed_id, location_x, location_y, progress_index01, round_instance_id });
        }

        protected void TrackGsUpgradeOrbFound(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, float location_x, float location_y, ServerOrbType orb_type, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_UPGRADE_ORB_FOUND, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, location_x, location_y, orb_type, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// opening_chest is 1 or 0, as set by PlayerDied.
        /// </summary>
        protected void TrackGsCombatantDeath(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, float location_x, float location_y, int opening_chest, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_COMBATANT_DEATH, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, location_x, location_y, opening_chest, round_instance_id, stealth_zone });
        }

        protected void TrackGsGearDropped(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, ServerItemName item_name, float location_x, float location_y, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_GEAR_DROPPED, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, item_name, location_x, location_y, round_instance_id, stealth_zone });
        }

        protected void TrackGsGearAquired(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, ServerItemName item_name, float location_x, float location_y, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_GEAR_AQUIRED, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, item_name, location_x, location_y, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// The field set matches TrackGsWeaponKill, so a kill and a damage record for the same hit
        /// can be compared field by field.
        /// </summary>
        protected void TrackGsWeaponDamageDealt(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, int hp_change, ServerItemName item_name, float location_x, float location_y, string opponent_fed_id, int opponent_opening_chest, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_WEAPON_DAMAGE_DEALT, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, hp_change, item_name, location_x, location_y, opponent_fed_id, opponent_opening_chest, round_instance_id, stealth_zone });
        }

        protected void TrackGsWeaponFired(int battle_gear_level, int battle_player_level, ServerEventGroup event_group, string fed_id, int friendly_flag, int gear_level, ServerItemName item_name, float location_x, float location_y, string round_instance_id, int stealth_zone)
        {
            TrackServerEvent(ServerEvents.GS_WEAPON_FIRED, new { battle_gear_level, battle_player_level, event_group, fed_id, friendly_flag, gear_level, item_name, location_x, location_y, round_instance_id, stealth_zone });
        }

        /// <summary>
        /// fed_id is the spectator and fed_id_followed_combatant is the combatant, and the location
        /// is the combatant's.
        /// </summary>
        protected void TrackGsSpectatorFollowsCombatant(ServerEventGroup event_group, string fed_id, string fed_id_followed_combatant, float location_x, float location_y, string round_instance_id, int spectator_energy)
        {
            TrackServerEvent(ServerEvents.GS_SPECTATOR_FOLLOWS_COMBATANT, new { event_group, fed_id, fed_id_followed_combatant, location_x, location_y, round_instance_id, spectator_energy });
        }

        /// <summary>
        /// Takes no arguments and sends an object with no properties, so the event constant is the
        /// only information it carries.
        /// </summary>
        protected void TrackGlotInstallFromIAd()
        {
            TrackServerEvent(ServerEvents.GLOT_INSTALL_FROM_IAD, new { });
        }
    }
}
