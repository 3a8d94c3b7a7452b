/*
 * Keeps the client's HUD in step with the match by forwarding session events, bridge requests and
 * per-player events to the HUD bridge. It pushes counts, health, orb levels, weapon, messages and
 * menus. A focus change picks a menu, and for a ghost it also follows the ghost's spectated-player
 * changes. In both cases the player to show goes to OnNewSpectatedPlayer, which moves the
 * per-player handlers from the old player to the new one and sends that player's current values.
 * The orb level-up handlers pick a notification and recompute the buffed stat from the new level's
 * passive effects. OnCreate sets gameplay and bridge, and every later method relies on both.
 */
namespace TORBELIX.sim;

using System.Collections.Generic;
using System.Linq;
using Game;
using Ixtarex.Util;
using DBGame;
using Game.Components.Sim;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using UserInterface;
using UserInterface.BridgeTypes;
using MessageData = UserInterface.BridgeTypes.MessageData;

/// <summary>
/// Synchronizes session game state with User Interface.
/// </summary>
[KeepInHeadlessMode(false)]
public class ClientUIManager : Component
{
    /// <summary>
    /// Session whose focus, phase, records and minimap zoom drive the HUD; found on the same
    /// GameObject in OnCreate.
    /// </summary>
    private GameplaySessionComponent gameplay;
    /// <summary>
    /// HUD bridge that receives every update; fetched from the shared user interface component in
    /// OnCreate.
    /// </summary>
    private GameBridgeComponent      bridge;
    /// <summary>
    /// Focus last passed to OnClientFocusChanged; OnSharedBridgeReady reads it to decide whether to
    /// resend the spectator setup.
    /// </summary>
    private IControllable            hudFocus;
    /// <summary>
    /// Player whose health, orbs and weapon the HUD currently shows, and whose events this
    /// component is subscribed to.
    /// </summary>
    private Player                   hudPlayer;

    /// <summary>
    /// Each subscription added here has a matching removal in OnDeactivate, so activate and
    /// deactivate must stay paired to avoid double handlers.
    /// </summary>
    public override void OnActivate()
    {
        base.OnActivate();

        this.gameplay.OnClientFocusChanged += this.OnClientFocusChanged;
        this.gameplay.OnPhaseChanged       += this.OnPhaseChanged;
        this.bridge.MatchResultsInfoRequested  += this.OnMatchResultsInfoRequested;
        this.bridge.LeaveMatchResultsRequested += this.OnLeaveMatchResults;
        this.bridge.SharedBridgeReadyRequested += this.OnSharedBridgeReady;
    }

    public override void OnDeactivate()
    {
        base.OnDeactivate();

        this.gameplay.OnClientFocusChanged -= this.OnClientFocusChanged;
        this.gameplay.OnPhaseChanged       -= this.OnPhaseChanged;
        this.bridge.MatchResultsInfoRequested  -= this.OnMatchResultsInfoRequested;
        this.bridge.LeaveMatchResultsRequested -= this.OnLeaveMatchResults;
        this.bridge.SharedBridgeReadyRequested -= this.OnSharedBridgeReady;
        // Runs after the unsubscriptions and resets hudFocus and hudPlayer to null, along with the
        // button and Pause visibility.
        this.OnClientFocusChanged(null, null);
    }

    protected override void OnCreate()
    {
        base.OnCreate();
        // Both fields must be assigned before the call below, because it reads gameplay.GamePhase
        // and sends visibility through bridge.
        this.gameplay = this.GameObject.GetComponent <GameplaySessionComponent>();
        this.bridge   = SharedComponents.UserInterface.BridgeComponent.GetBridge <GameBridgeComponent>(this);

        // Starts from an empty focus, so the HUD gets the current phase's button visibility with
        // Pause hidden before any focus exists.
        this.OnClientFocusChanged(null, null);
    }

    /// <summary>
    /// The counters: the players alive of those who play, and the spectators; the HUD redraws them only when they
    /// change.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
        // Every counter below is recounted each update from all records.
        var records = this.gameplay.PlayerRecords.Values;
        // The first value counts records whose Player is alive; the second counts every record
        // that holds a Player, alive or not.
        this.bridge.SetPlayers((uint)records.Count(x => x.Player is Player p && p.IsAlive), (uint)records.Count(x => x.Player is Player));
        // The count covers every current spectator, but the position list skips spectators with no
        // Player, so three spectators with one null Player give a count of 3 and two XZ positions.
        this.bridge.SetSpectators((uint)records.Count(x => x.IsCurrentSpectator), records.Where(x => x.IsCurrentSpectator && x.Player != null).Select(x => x.Player.GameObject.WorldPosition.Sizzle.XZ).ToList());
    }

    /// <summary>
    /// The HUD that a focus change shows listens only from its Show on, after the values of the focus were sent:
    /// once it is set up and ready, they go again.
    /// </summary>
    private void OnSharedBridgeReady()
    {
        // Only a ghost focus needs the call-to-action message and minimap setup sent again.
        if (this.hudFocus is GhostComponent)
        {
            this.UpdateSpectatorUI();
        }

        this.UpdateActionButtonsVisible(this.gameplay.GamePhase);
        this.bridge.SetVisibility(HudElement.Pause, false);
        // Passing the same player as both old and new first detaches and then reattaches its
        // handlers, so resending its values never doubles the subscriptions; with no HUD player
        // this only keeps hudPlayer null.
        this.OnNewSpectatedPlayer(this.hudPlayer, this.hudPlayer);
    }

    private void OnClientFocusChanged(IControllable oldFocus, IControllable newFocus)
    {
        // Stored before anything else so that OnSharedBridgeReady sees the latest focus.
        this.hudFocus = newFocus;
        Player oldPlayer = null;
        Player newPlayer = null;

        if (oldFocus is Player)                // Player can't be unposessed
        {
            oldPlayer = oldFocus as Player;
        }
        else if (oldFocus is GhostComponent) // Spectator can be removed
        {
            var ghost = oldFocus as GhostComponent;
            // The old ghost stops reporting spectated-player changes, so only the current ghost
            // can move the HUD to another player.
            ghost.OnNewSpectatedPlayer -= this.OnNewSpectatedPlayer;
            // The player the old ghost was watching is the one whose handlers are detached below.
            oldPlayer = ghost.SpectatedPlayer;
        }

        if (newFocus is Player)
        {
            this.bridge.ShowMenu(MenuType.Player, null);
            newPlayer = newFocus as Player;
        }
        else if (newFocus is GhostComponent)
        {
            this.bridge.ShowMenu(MenuType.Spectator, null);

            var ghost = newFocus as GhostComponent;
            // From here on, when this ghost switches targets, OnNewSpectatedPlayer moves the HUD
            // to the new target.
            ghost.OnNewSpectatedPlayer += this.OnNewSpectatedPlayer;
            newPlayer = ghost.SpectatedPlayer;
            // Runs only for a ghost focus, after its menu is shown.
            this.UpdateSpectatorUI();
        }

        // Sent on every focus change, including to null, so the bottom HUD groups always match the
        // current phase.
        this.UpdateActionButtonsVisible(this.gameplay.GamePhase);
        this.bridge.SetVisibility(HudElement.Pause, false);

        // Attach events on player if new player is present
        this.OnNewSpectatedPlayer(oldPlayer, newPlayer);
    }

    private void UpdateSpectatorUI()
    {
        var                    db               = this.World.GetDatabaseGame();
        DBGame.Notification.ID reconnectVideoID = default(DBGame.Notification.ID);
        // The notification ID comes from a lookup by type and is then resolved to its config
        // record, the same pattern every message in this class uses.
        db.Find(DBGame.NotificationType.SponsorYouTubeReconnectVideo, out reconnectVideoID);
        DBGame.Notification reconnectVideo     = db.Get(reconnectVideoID);
        var                 msgData            = new MessageData { Config = reconnectVideo };
        this.bridge.AddCallToActionMessage(msgData);

        // Only the camera's yaw is kept, as the minimap orientation; pitch is discarded.
        this.World.MainCamera.GameObject.WorldRotation.ToYawPitch(out var cameraYaw, out _);
        this.bridge.SetupMinimap(cameraYaw, this.gameplay.MinimapZoom);
    }

    private void OnDamaged(object sender, OnDamagedEventArgs args)
    {
        // The sender is treated as the player that was damaged, and only hudPlayer is subscribed.
        this.UpdatePlayerHealth(sender as Player);
    }

    private void OnNewSpectatedPlayer(Player oldPlayer, Player newPlayer)
    {
        // Set first so the HUD player is recorded even when both arguments are null.
        this.hudPlayer = newPlayer;
        // Detaching before attaching means that when oldPlayer and newPlayer are the same object,
        // it ends up with exactly one copy of each handler.
        if (oldPlayer != null)
        {
            oldPlayer.OnDamaged                               -= this.OnDamaged;
            oldPlayer.OnOrbCollected                          -= this.OnOrbCollected;
            oldPlayer.OnHealthEquipmentEffectsAndOrbsResetOnOrbsReset -= this.OnHealthEquipmentEffectsAndOrbsReset;
            oldPlayer.OnHealthOrbLevelUp                      -= this.OnHealthOrbLevelUp;
            oldPlayer.OnDamageOrbLevelUp                      -= this.OnDamageOrbLevelUp;
            oldPlayer.OnAgilityOrbLevelUp                     -= this.OnAgilityOrbLevelUp;
            oldPlayer.OnPlayerWeaponChanged                   -= this.OnWeaponChanged;
        }

        if (newPlayer != null)
        {
            var db = this.World.GetDatabaseGame();

            // The sponsor feedback message, the sponsored name and the Sponsor element are sent
            // only while the match has started; in earlier phases only the stats below are sent.
            if (this.gameplay?.GamePhase == GameplaySessionComponent.GameSessionPhase.Started)
            {
                DBGame.Notification.ID sponsorPlayerNotificationID = default(DBGame.Notification.ID);
                db.Find(DBGame.NotificationType.SponsorPlayer, out sponsorPlayerNotificationID);
                DBGame.Notification sponsorPlayerConfig = db.Get(sponsorPlayerNotificationID);
                var msgData        = new InfoMessageData
                {
                    Config = sponsorPlayerConfig,
                    Info   = this.gameplay.PlayerRecords[newPlayer.ID].Username
                };
                this.bridge.AddFeedbackMessage(msgData);
                this.bridge.SetSponsoredPlayer(msgData.Info);
                this.bridge.SetVisibility(HudElement.Sponsor, true);
            }

            // The head icon is taken from the first body part, so a player needs at least one.
            this.bridge.SetPlayerHead(newPlayer.BodyParts[0].m_iconName);
            if (newPlayer.IsLocalPlayer)
            {
                // The level comes from the local profile, so it is sent only when the shown player
                // is the local one; for a spectated player the previous level value is left as is.
                this.bridge.SetPlayerLevel(this.World.GetProfileComponent().PlayerLevel);
            }

            // Current values are sent before each subscription, so the HUD starts correct and
            // later events only apply changes.
            this.UpdatePlayerHealth(newPlayer);
            newPlayer.OnDamaged                               += this.OnDamaged;

            this.UpdateOrbUI(db, newPlayer);
            newPlayer.OnOrbCollected                          += this.OnOrbCollected;
            newPlayer.OnHealthEquipmentEffectsAndOrbsResetOnOrbsReset += this.OnHealthEquipmentEffectsAndOrbsReset;
            newPlayer.OnHealthOrbLevelUp                      += this.OnHealthOrbLevelUp;
            newPlayer.OnDamageOrbLevelUp                      += this.OnDamageOrbLevelUp;
            newPlayer.OnAgilityOrbLevelUp                     += this.OnAgilityOrbLevelUp;

            // A null old weapon stands for the current weapon shown at attach time; after this,
            // weapon changes arrive through the event.
            this.OnWeaponChanged(null, newPlayer.EquipmentComponent.EquippedWeaponID);
            newPlayer.OnPlayerWeaponChanged += this.OnWeaponChanged;
        }
    }

    /// <summary>
    /// Sends the health, damage and agility panels in one pass. Each gets the buffed value from its
    /// Get...FromOrbLevel helper, the level number from the level's database record, and the
    /// player's ...TotalAboveLevel value. Health also gets the current health, rounded up.
    /// </summary>
    private void UpdateOrbUI(DBGame.Database db, Player player)
    {
        var maxHp = player.HealthOrbLevel;
        var damage = player.DamageOrbLevel;
        var speed = player.AgilityOrbLevel;

        // The float results are truncated by the int casts, so a max health of 1260.7 is sent as
        // 1260.
        this.bridge.SetupHealth((int)this.GetMaxHealthFromOrbLevel(maxHp), (int)(db.Get(maxHp).m_level), this.GetPlayerHealthForUI(player), (int)player.HealthOrbTotalAboveLevel(db));
        this.bridge.SetupDamage((int)this.GetDamageBuffFromOrbLevel(damage), (int)(db.Get(damage).m_level), (int)player.DamageOrbTotalAboveLevel(db));
        this.bridge.SetupAgility((int)this.GetAgilityBuffFromOrbLevel(speed), (int)(db.Get(speed).m_level), (int)player.AgilityOrbTotalAboveLevel(db));
    }

    private void OnWeaponChanged(DBGame.Weapon.ID? oldWeapon, DBGame.Weapon.ID newWeapon)
    {
        var db  = this.World.GetDatabaseGame();
        var weapon = db.Get(newWeapon);
        // The icon lives on a separate details record that the weapon references, while the level
        // is read from the weapon itself.
        var weaponDetail = db.Get(weapon.m_weaponDetails);

        this.bridge.SetWeaponIcon(weaponDetail.m_icon);
        this.bridge.SetWeaponLevel((int)weapon.m_metaLevel);
    }

    /// <summary>
    /// One orb can carry XP of several kinds, and each nonzero kind is sent as its own add call; a
    /// zero amount is never sent.
    /// </summary>
    private void OnOrbCollected(Player player, DBGame.Orb orb)
    {
        if (orb.m_healthXP != 0)
        {
            this.bridge.AddHealthOrbs((int)orb.m_healthXP);
        }

        if (orb.m_damageXP != 0)
        {
            this.bridge.AddDamageOrbs((int)orb.m_damageXP);
        }

        if (orb.m_agilityXP != 0)
        {
            this.bridge.AddAgilityOrbs((int)orb.m_agilityXP);
        }
    }

    private void OnHealthEquipmentEffectsAndOrbsReset(Player player)
    {
        // Rebuilds all three orb panels from the player's levels after the reset, and only for the
        // local player.
        if (this.bridge != null && player.IsLocalPlayer)
        {
            var db   = this.World.GetDatabaseGame();
            this.UpdateOrbUI(db, player);
        }
    }

    /// <summary>
    /// Starts from the global base max health and applies only HealthBuff passive effects of the
    /// given level, in list order: percentage effects multiply and others add. For example, a flat
    /// 50 and then 1.2 on a base of 1000 give (1000+50)*1.2 = 1260, while the reverse order gives
    /// 1250.
    /// </summary>
    private float GetMaxHealthFromOrbLevel(OrbHealthLevel.ID newOrbHealthLevel)
    {
        var db = this.World.GetDatabaseGame();
        float playerMaxHealth = db.m_globalPlayerConfigs.m_baseMaxHealth;

        var playerHealthEffects = EffectManagerComponent.GetPassiveEffectsForUI(db, newOrbHealthLevel);

        foreach (var effect in playerHealthEffects)
        {
            if (effect.m_effectType != DBGame.EffectTypes.HealthBuff)
            {
                continue;
            }

            if (effect.m_isPercentage)
            {
                playerMaxHealth *= effect.m_modificationValue;
            }
            else
            {
                playerMaxHealth += effect.m_modificationValue;
            }
        }

        return playerMaxHealth;
    }

    private void OnHealthOrbLevelUp(Player player, OrbHealthLevel.ID newOrbHealthLevel)
    {
        // Level 0 and levels reached by other players produce no notification or upgrade.
        if (newOrbHealthLevel == OrbHealthLevel.ID.HealthOrbLevel0 || !player.IsLocalPlayer)
        {
            return;
        }

        var db     = this.World.GetDatabaseGame();
        var healthOrbLevelDef = db.Get(newOrbHealthLevel);
        var damageOrbLevelDef = db.Get(player.DamageOrbLevel);
        var speedOrbLevelDef = db.Get(player.AgilityOrbLevel);

        DBGame.Notification.ID levelUpNotificationID = default(DBGame.Notification.ID);

        // Depending on if it is not the maximum health level
        // or if also some other level is not the maximum as well
        if (healthOrbLevelDef.m_level == db.m_orbHealthLevels.Count - 1)
        {
            // If every stat is at the top, the shared max-level notice is used instead of the
            // health-only one.
            if (damageOrbLevelDef.m_level == db.m_orbDamageLevels.Count - 1 && speedOrbLevelDef.m_level == db.m_orbAgilityLevels.Count - 1)
            {
                db.Find(DBGame.NotificationType.XPMaxLevel, out levelUpNotificationID);
            }
            else
            {
                db.Find(DBGame.NotificationType.XPMaxHP, out levelUpNotificationID);
            }
        }
        else
        {
            // Below the top health level the "more HP" notice is used, whatever the other stats
            // are.
            db.Find(DBGame.NotificationType.XPMoreHP, out levelUpNotificationID);
        }

        DBGame.Notification levelUpNotification = db.Get(levelUpNotificationID);
        var msgData         = new InfoMessageData { Config = levelUpNotification };
        this.bridge.AddFeedbackMessage(msgData);

        // Sends the new max health, the new level number and the current health, rounded up.
        this.bridge.UpgradeHealth((int)this.GetMaxHealthFromOrbLevel(newOrbHealthLevel), (int)(healthOrbLevelDef.m_level), this.GetPlayerHealthForUI(player));
    }

    /// <summary>
    /// Same accumulation as for health, but it starts from 100 and applies only DamageBuff effects,
    /// so a flat 10 gives 110 and then a percentage of 1.5 gives 165.
    /// </summary>
    private float GetDamageBuffFromOrbLevel(OrbDamageLevel.ID newOrbDamageLevel)
    {
        var db = this.World.GetDatabaseGame();
        float damageBuff = 100f;

        var damageBuffEffects = EffectManagerComponent.GetPassiveEffectsForUI(db, newOrbDamageLevel);

        foreach (var effect in damageBuffEffects)
        {
            if (effect.m_effectType != DBGame.EffectTypes.DamageBuff)
            {
                continue;
            }

            if (effect.m_isPercentage)
            {
                damageBuff *= effect.m_modificationValue;
            }
            else
            {
                damageBuff += effect.m_modificationValue;
            }
        }

        return damageBuff;
    }

    private void OnDamageOrbLevelUp(Player player, OrbDamageLevel.ID newOrbDamageLevel)
    {
        // Same rule as for health: level 0 and non-local players are ignored.
        if (newOrbDamageLevel == OrbDamageLevel.ID.DamageOrbLevel0 || !player.IsLocalPlayer)
        {
            return;
        }

        var db     = this.World.GetDatabaseGame();
        var healthOrbLevelDef = db.Get(player.HealthOrbLevel);
        var damageOrbLevelDef = db.Get(newOrbDamageLevel);
        var speedOrbLevelDef = db.Get(player.AgilityOrbLevel);

        DBGame.Notification.ID levelUpNotificationID = default(DBGame.Notification.ID);

        // Depending on if it is not the maximum damage level
        // or if also some other level is not the maximum as well
        if (damageOrbLevelDef.m_level == db.m_orbDamageLevels.Count - 1)
        {
            if (healthOrbLevelDef.m_level == db.m_orbHealthLevels.Count - 1 && speedOrbLevelDef.m_level == db.m_orbAgilityLevels.Count - 1)
            {
                db.Find(DBGame.NotificationType.XPMaxLevel, out levelUpNotificationID);
            }
            else
            {
                db.Find(DBGame.NotificationType.XPMaxDMG, out levelUpNotificationID);
            }
        }
        else
        {
            db.Find(DBGame.NotificationType.XPMoreDMG, out levelUpNotificationID);
        }

        DBGame.Notification levelUpNotification = db.Get(levelUpNotificationID);
        var msgData         = new InfoMessageData { Config = levelUpNotification };
        this.bridge.AddFeedbackMessage(msgData);

        this.bridge.UpgradeDamage((int)this.GetDamageBuffFromOrbLevel(newOrbDamageLevel), (int)(damageOrbLevelDef.m_level));
    }

    /// <summary>
    /// Starts from 0 and applies only SpeedBuff effects in list order; a flat 15 then a percentage
    /// of 2 give 30, while the percentage alone keeps it at 0.
    /// </summary>
    private float GetAgilityBuffFromOrbLevel(OrbAgilityLevel.ID newOrbAgilityLevel)
    {
        var db = this.World.GetDatabaseGame();
        float agilityBuff = 0f;

        var agilityBuffEffects = EffectManagerComponent.GetPassiveEffectsForUI(db, newOrbAgilityLevel);

        foreach (var effect in agilityBuffEffects)
        {
            if (effect.m_effectType != DBGame.EffectTypes.SpeedBuff)
            {
                continue;
            }

            if (effect.m_isPercentage)
            {
                agilityBuff *= effect.m_modificationValue;
            }
            else
            {
                agilityBuff += effect.m_modificationValue;
            }
        }

        return agilityBuff;
    }

    private void OnAgilityOrbLevelUp(Player player, OrbAgilityLevel.ID newOrbAgilityLevel)
    {
        // Same rule as the other level-ups: level 0 and non-local players are ignored.
        if (newOrbAgilityLevel == OrbAgilityLevel.ID.AgilityOrbLevel0 || !player.IsLocalPlayer)
        {
            return;
        }

        var db     = this.World.GetDatabaseGame();
        var healthOrbLevelDef = db.Get(player.HealthOrbLevel);
        var damageOrbLevelDef = db.Get(player.DamageOrbLevel);
        var speedOrbLevelDef = db.Get(newOrbAgilityLevel);

        DBGame.Notification.ID levelUpNotificationID = default(DBGame.Notification.ID);

        // Depending on if it is not the maximum agility level
        // or if also some other level is not the maximum as well
        if (speedOrbLevelDef.m_level == db.m_orbAgilityLevels.Count - 1)
        {
            if (healthOrbLevelDef.m_level == db.m_orbHealthLevels.Count - 1 && damageOrbLevelDef.m_level == db.m_orbDamageLevels.Count - 1)
            {
                db.Find(DBGame.NotificationType.XPMaxLevel, out levelUpNotificationID);
            }
            else
            {
                db.Find(DBGame.NotificationType.XPMaxSpeed, out levelUpNotificationID);
            }
        }
        else
        {
            db.Find(DBGame.NotificationType.XPMoreSpeed, out levelUpNotificationID);
        }

        DBGame.Notification levelUpNotification = db.Get(levelUpNotificationID);
        var msgData         = new InfoMessageData { Config = levelUpNotification };
        this.bridge.AddFeedbackMessage(msgData);

        this.bridge.UpgradeAgility((int)this.GetAgilityBuffFromOrbLevel(newOrbAgilityLevel), (int)(speedOrbLevelDef.m_level));
    }

    private void OnPhaseChanged(GameplaySessionComponent.GameSessionPhase previousPhase, GameplaySessionComponent.GameSessionPhase nextPhase)
    {
        // Applied for every phase, before the per-phase extras below.
        this.UpdateActionButtonsVisible(nextPhase);

        switch (nextPhase)
        {
            case GameplaySessionComponent.GameSessionPhase.Uninitialized:
                break;
            case GameplaySessionComponent.GameSessionPhase.Joining:
                this.bridge.SetVisibility(HudElement.Pause, false);
                break;
            case GameplaySessionComponent.GameSessionPhase.ChoosingSpawn:
                this.bridge.SetVisibility(HudElement.Pause, false);
                break;
            case GameplaySessionComponent.GameSessionPhase.Started:
                break;
            case GameplaySessionComponent.GameSessionPhase.Ended:
                break;
            case GameplaySessionComponent.GameSessionPhase.Results:
                // Entering Results opens the results menu, whose open then asks for the data
                // through MatchResultsInfoRequested.
                this.bridge.ShowMenu(MenuType.Results, null);
                break;
        }
    }

    /// <summary>
    /// The results screen's lines, one a player by rank, from the match's records, with the local
    /// player's rank; the rewards are worked out and given at home.
    /// </summary>
    private void OnMatchResultsInfoRequested()
    {
        // Lines are sorted by ascending Rank; a record with null or empty BodyParts gets a null
        // head icon.
        var results = this.gameplay.PlayerRecords.Values.OrderBy(x => x.Rank)
            .Select(x => new MatchResult(x.Username, x.BodyParts?.FirstOrDefault()?.m_iconName, x.Rank, x.Kills)).ToList();
        // With no local record the local rank is sent as 0.
        this.bridge.ProvideMatchResultsInfo(results, this.gameplay.LocalPlayerRecord?.Rank ?? 0, new List<MatchReward>(), new List<MatchReward>(), null, false);
    }

    /// <summary>Leaving the results takes the client home.</summary>
    private void OnLeaveMatchResults()
    {
        (this.World.GetClient() as GameClientComponent).ReturnToHome().FireAndForgetTask();
    }

    /// <summary>
    /// The bottom groups, action buttons and abilities are hidden during Uninitialized, Joining and
    /// ChoosingSpawn, and shown in any other phase, such as Started, Ended or Results.
    /// </summary>
    private void UpdateActionButtonsVisible(GameplaySessionComponent.GameSessionPhase phase)
    {
        bool actionsVisible = true;
        actionsVisible = actionsVisible && phase != GameplaySessionComponent.GameSessionPhase.Uninitialized;
        actionsVisible = actionsVisible && phase != GameplaySessionComponent.GameSessionPhase.Joining;
        actionsVisible = actionsVisible && phase != GameplaySessionComponent.GameSessionPhase.ChoosingSpawn;

        this.bridge.SetVisibility(HudElement.BottomLeft, actionsVisible);
        this.bridge.SetVisibility(HudElement.BottomMiddle, actionsVisible);
        this.bridge.SetVisibility(HudElement.BottomRight, actionsVisible);
        this.bridge.SetVisibility(HudElement.ActionButtonsGroup, actionsVisible);
        this.bridge.SetVisibility(HudElement.Abilities, actionsVisible);
    }

    private void UpdatePlayerHealth(Player player)
    {
        // Uses the rounded-up value, so the HUD number and the critical check below agree.
        int p_health = this.GetPlayerHealthForUI(player);

        this.bridge.SetPlayerHealth(p_health);

        if (player.IsLocalPlayer)
        {
            // The check runs on every call, so each damage event while the local player stays
            // below 250 adds another call-to-action message. Health 249.2 rounds to 250 and adds
            // none, while 248.5 rounds to 249 and adds one.
            if (p_health < 250)
            {
                var                    db          = this.World.GetDatabaseGame();
                DBGame.Notification.ID criticalHPID = default(DBGame.Notification.ID);
                db.Find(DBGame.NotificationType.CriticalHP, out criticalHPID);
                DBGame.Notification criticalHPConfig = db.Get(criticalHPID);
                var                 msgData          = new InfoMessageData { Config = criticalHPConfig };
                this.bridge.AddCallToActionMessage(msgData);
            }
        }
    }

    /// <summary>
    /// Every health value sent to the HUD goes through here, so setup, upgrade and damage updates
    /// all round the same way.
    /// </summary>
    private int GetPlayerHealthForUI(Player player)
    {
        return GameMath.CeilInt(player.Health); // Ceil to avoid 0.1 HP remaining while showing 0 HP
    }
}
