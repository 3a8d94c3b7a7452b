/*
 * Exposes the HUD and game requests as methods that each raise one event, so the caller never
 * holds a reference to the listener. Every method uses a null-conditional invoke: with no
 * subscriber the call does nothing, and methods that expect an answer return a fixed fallback
 * instead (false, or -1 for a marker index). When an answering event has several subscribers, C#
 * returns the result of the last one to run. Markers work by index: the Add call returns the index
 * that the matching Update and Remove calls must pass back.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;

namespace UserInterface
{
    /// <summary>
    /// The battle level's bridge, as the arena HUDs, results and victory screens and the sim's game components use it:
    /// each request of one side raises the event that the other side handles.
    /// </summary>
    public partial class GameBridgeComponent : SharedBridgeComponent
    {
        #region Player meters
        /// <summary>
        /// Setup events carry maximum, level, current value and orb count, in that order.
        /// </summary>
        public event Action<int, int, int, int> HealthSetupRequested;
        public event Action<int, int, int, int> DamageSetupRequested;
        public event Action<int, int, int, int> AgilitySetupRequested;
        /// <summary>
        /// Upgrade events carry maximum, level and current value; like their setups, the damage and
        /// agility upgrades send the maximum as the value.
        /// </summary>
        public event Action<int, int, int> HealthUpgradeRequested;
        public event Action<int, int, int> DamageUpgradeRequested;
        public event Action<int, int, int> AgilityUpgradeRequested;
        public event Action<int> AddHealthOrbsRequested;
        public event Action<int> AddDamageOrbsRequested;
        public event Action<int> AddAgilityOrbsRequested;
        public event Action<int> SetPlayerHealthRequested;
        public event Action<int> SetPlayerLevelRequested;
        public event Action<string> SetPlayerHeadRequested;
        public event Action<int> SetWeaponLevelRequested;
        public event Action<string> SetWeaponIconRequested;
        public event Action<int, int> SetPlayerAgilityRequested;
        public event Action<int> SetConsumableButtonQuantityRequested;

        /// <summary>
        /// Health is the only meter whose setup takes a current value, so it is the only one that
        /// can start below its maximum.
        /// </summary>
        public void SetupHealth(int maximum, int level, int value, int orbs) => HealthSetupRequested?.Invoke(maximum, level, value, orbs);

        /// <summary>The damage meter shows its maximum.</summary>
        public void SetupDamage(int maximum, int level, int orbs) => DamageSetupRequested?.Invoke(maximum, level, maximum, orbs);

        /// <summary>The agility meter starts full; SetPlayerAgilty then sets what is left.</summary>
        public void SetupAgility(int maximum, int level, int orbs) => AgilitySetupRequested?.Invoke(maximum, level, maximum, orbs);

        public void UpgradeHealth(int maximum, int level, int value) => HealthUpgradeRequested?.Invoke(maximum, level, value);

        /// <summary>
        /// The third argument repeats maximum, so the meter shows full after the upgrade.
        /// </summary>
        public void UpgradeDamage(int maximum, int level) => DamageUpgradeRequested?.Invoke(maximum, level, maximum);

        public void UpgradeAgility(int maximum, int level) => AgilityUpgradeRequested?.Invoke(maximum, level, maximum);

        public void AddHealthOrbs(int quantity) => AddHealthOrbsRequested?.Invoke(quantity);

        public void AddDamageOrbs(int quantity) => AddDamageOrbsRequested?.Invoke(quantity);

        public void AddAgilityOrbs(int quantity) => AddAgilityOrbsRequested?.Invoke(quantity);

        /// <summary>
        /// SetPlayerHealth changes only the value and sends no new maximum.
        /// </summary>
        public void SetPlayerHealth(int value) => SetPlayerHealthRequested?.Invoke(value);

        public void SetPlayerLevel(int value) => SetPlayerLevelRequested?.Invoke(value);

        /// <summary>
        /// The head and weapon icons are strings that reach the listener unchanged.
        /// </summary>
        public void SetPlayerHead(string icon) => SetPlayerHeadRequested?.Invoke(icon);

        public void SetWeaponLevel(int value) => SetWeaponLevelRequested?.Invoke(value);

        public void SetWeaponIcon(string icon) => SetWeaponIconRequested?.Invoke(icon);

        /// <summary>Agility charges left and the percentage of the next one.</summary>
        public void SetPlayerAgilty(int value, int percent) => SetPlayerAgilityRequested?.Invoke(value, percent);

        public void SetConsumableButtonQuantity(int amount) => SetConsumableButtonQuantityRequested?.Invoke(amount);
        #endregion

        #region Markers and texts
        /// <summary>
        /// Carries duration, icon, title and the three ratings, with no level.
        /// </summary>
        public event Action<uint, string, string, int, int, int> StartInteractionMarkerRequested;
        public event Action StopInteractionMarkerRequested;
        /// <summary>
        /// The interaction marker's position is a Vector2, like every other marker position on this
        /// bridge.
        /// </summary>
        public event Action<Vector2> UpdateInteractionMarkerRequested;
        public event Func<Vector2, float, bool> UpdateSafeZoneMarkerRequested;
        public event Func<Vector2, Vector2?, bool> UpdateSponsoredPlayerMarkerRequested;
        /// <summary>
        /// Takes the hit points and the duration and returns the new damage marker's index for the
        /// Update and Remove calls.
        /// </summary>
        public event Func<int, uint, int> AddDamageMarkerRequested;
        public event Action<int, Vector2> UpdateDamageMarkerRequested;
        public event Action<int> RemoveDamageMarkerRequested;
        public event Func<string, int> AddHealthMarkerRequested;
        public event Action<int, Vector2, float> UpdateHealthMarkerRequested;
        public event Action<int> RemoveHealthMarkerRequested;
        public event Func<SoundMarkerType, int> AddSoundMarkerRequested;
        public event Func<int, Vector2, bool> SetSoundMarkerPositionRequested;
        public event Action<int, float> SetSoundMarkerAlphaRequested;
        public event Action<int> RemoveSoundMarkerRequested;
        public event Action<string> SetTopMessageRequested;
        public event Action<string, string, string> AddKillMessageRequested;
        public event Action ClearCallToActionMessagesRequested;
        public event Action<uint, IEnumerable<Vector2>> SetSpectatorsRequested;
        public event Action<uint, uint?> SetPlayersRequested;

        /// <summary>The level is the game's; the marker shows the item's ratings only.</summary>
        public void StartInteractionMarker(uint duration, string icon, string title, int damageRating, int rangeRating, int fireRateRating, uint level) => StartInteractionMarkerRequested?.Invoke(duration, icon, title, damageRating, rangeRating, fireRateRating);

        /// <summary>
        /// Stop and Update carry no marker index, so they address a single interaction marker.
        /// </summary>
        public void StopInteractionMarker() => StopInteractionMarkerRequested?.Invoke();

        public void UpdateInteractionMarker(Vector2 position) => UpdateInteractionMarkerRequested?.Invoke(position);

        /// <summary>Whether the marker is on screen; false when no HUD answers.</summary>
        public bool UpdateSafeZoneMarker(Vector2 direction, float distance) => UpdateSafeZoneMarkerRequested?.Invoke(direction, distance) ?? false;

        /// <summary>Whether the marker is on screen; false when no HUD answers.</summary>
        public bool UpdateSponsoredPlayerMarker(Vector2 worldPosition, Vector2? screenCoordinates = null) => UpdateSponsoredPlayerMarkerRequested?.Invoke(worldPosition, screenCoordinates) ?? false;

        /// <summary>The marker's index; -1 when no HUD answers.</summary>
        public int AddDamageMarker(int healthPoints, uint duration) => AddDamageMarkerRequested?.Invoke(healthPoints, duration) ?? -1;

        /// <summary>
        /// Callers should skip Update and Remove when Add returned -1, because that index names no
        /// marker.
        /// </summary>
        public void UpdateDamageMarker(int index, Vector2 position) => UpdateDamageMarkerRequested?.Invoke(index, position);

        public void RemoveDamageMarker(int index) => RemoveDamageMarkerRequested?.Invoke(index);

        /// <summary>The marker's index; -1 when no HUD answers.</summary>
        public int AddHealthMarker(string playerName) => AddHealthMarkerRequested?.Invoke(playerName) ?? -1;

        public void UpdateHealthMarker(int index, Vector2 position, float health) => UpdateHealthMarkerRequested?.Invoke(index, position, health);

        /// <summary>
        /// Remove passes the index on even when it is -1; what an unknown index does is up to the
        /// listener.
        /// </summary>
        public void RemoveHealthMarker(int index) => RemoveHealthMarkerRequested?.Invoke(index);

        /// <summary>The marker's index; -1 when no HUD answers.</summary>
        public int AddSoundMarker(SoundMarkerType markerType) => AddSoundMarkerRequested?.Invoke(markerType) ?? -1;

        /// <summary>Whether the marker is on screen; false when no HUD answers.</summary>
        public bool SetSoundMarkerPosition(int index, Vector2 screenPosition) => SetSoundMarkerPositionRequested?.Invoke(index, screenPosition) ?? false;

        /// <summary>
        /// alpha is passed on unchanged, with no clamping here.
        /// </summary>
        public void SetSoundMarkerAlpha(int index, float alpha) => SetSoundMarkerAlphaRequested?.Invoke(index, alpha);

        public void RemoveSoundMarker(int index) => RemoveSoundMarkerRequested?.Invoke(index);

        public void SetTopMessage(string text) => SetTopMessageRequested?.Invoke(text);

        /// <summary>
        /// The arguments go as victim, killer and weapon id, in the order of the event's three
        /// strings.
        /// </summary>
        public void AddKillMessage(string victim, string killer, string weaponId) => AddKillMessageRequested?.Invoke(victim, killer, weaponId);

        /// <summary>
        /// Clears the call-to-action messages in one request, with no way to name a single one.
        /// </summary>
        public void ClearCallToActionMessages() => ClearCallToActionMessagesRequested?.Invoke();

        public void SetSpectators(uint count, IEnumerable<Vector2> positions) => SetSpectatorsRequested?.Invoke(count, positions);

        /// <summary>
        /// total is nullable, so a caller can send the count alone.
        /// </summary>
        public void SetPlayers(uint count, uint? total) => SetPlayersRequested?.Invoke(count, total);
        #endregion

        #region Minimap
        /// <summary>
        /// Minimap setup takes the camera yaw and a scale factor; positions sent later are passed
        /// on as given, with no scaling here.
        /// </summary>
        public event Action<Angle, float> SetupMinimapRequested;
        public event Action<Vector2, Angle> SetPlayerRequested;
        public event Action<Vector2, float> SetSafeZoneRequested;
        public event Action<Vector2, float> SetEndZoneRequested;

        public void SetupMinimap(Angle cameraYaw, float scaleFactor) => SetupMinimapRequested?.Invoke(cameraYaw, scaleFactor);

        /// <summary>
        /// The player's minimap marker takes a 2D position and a rotation as an Angle.
        /// </summary>
        public void SetPlayer(Vector2 position, Angle rotation) => SetPlayerRequested?.Invoke(position, rotation);

        /// <summary>
        /// The safe zone and the end zone each take a centre and a radius.
        /// </summary>
        public void SetSafeZone(Vector2 center, float radius) => SetSafeZoneRequested?.Invoke(center, radius);

        public void SetEndZone(Vector2 center, float radius) => SetEndZoneRequested?.Invoke(center, radius);
        #endregion

        #region Controls
        public event Action<Vector2> ThumbstickPressed;
        public event Action<Vector2> ThumbstickMoved;
        /// <summary>
        /// Release carries whether the stick moved, where it was let go, and whether a tip was
        /// shown.
        /// </summary>
        public event Action<bool, Vector2, bool> ThumbstickReleased;
        public event Action<GameAction> GameActionRequested;
        /// <summary>
        /// Each ability event carries the GameAction it concerns, so one handler can serve every
        /// ability.
        /// </summary>
        public event Action<GameAction, Vector2> AimAbilityRequested;
        public event Action<GameAction> StartAimingAbilityRequested;
        public event Action<GameAction> ShowAbilityIndicatorRequested;
        public event Action<GameAction> HideAbilityIndicatorRequested;
        public event Func<bool, bool> TruceChangeRequested;

        /// <summary>Positions are fractions of the screen.</summary>
        public void PressThumbstick(Vector2 screenRatio) => ThumbstickPressed?.Invoke(screenRatio);

        /// <summary>
        /// Move uses the same screen fractions as Press.
        /// </summary>
        public void MoveThumbstick(Vector2 screenRatio) => ThumbstickMoved?.Invoke(screenRatio);

        public void ReleaseThumbstick(bool moved, Vector2 coordinates, bool tipShown) => ThumbstickReleased?.Invoke(moved, coordinates, tipShown);

        /// <summary>
        /// There is one generic request per GameAction; abilities that need aiming also use the aim
        /// calls below.
        /// </summary>
        public void RequestGameAction(GameAction action) => GameActionRequested?.Invoke(action);

        public void AimAbility(GameAction action, Vector2 direction) => AimAbilityRequested?.Invoke(action, direction);

        public void StartAimingAbility(GameAction action) => StartAimingAbilityRequested?.Invoke(action);

        public void ShowAbilityIndicator(GameAction action) => ShowAbilityIndicatorRequested?.Invoke(action);

        public void HideAbilityIndicator(GameAction action) => HideAbilityIndicatorRequested?.Invoke(action);

        /// <summary>Whether the game took the truce change; false when nothing answers.</summary>
        public bool ChangeTruce(bool value) => TruceChangeRequested?.Invoke(value) ?? false;
        #endregion

        #region Match flow
        /// <summary>
        /// Match flow events carry no data; each only tells the listener which step to run.
        /// </summary>
        public event Action SetupHudRequested;
        public event Action SharedBridgeReadyRequested;
        public event Action StartLobbyRequested;
        public event Action LeaveMatchResultsRequested;
        public event Action MatchResultsInfoRequested;
        public event Action UILightingRequested;
        public event Action HideTopMenuRequested;

        public void SetupHud() => SetupHudRequested?.Invoke();

        /// <summary>The HUD is set up and listening.</summary>
        public void SharedBridgeReady() => SharedBridgeReadyRequested?.Invoke();

        /// <summary>
        /// Each of these forwards the call and has nothing to return.
        /// </summary>
        public void RequestStartLobby() => StartLobbyRequested?.Invoke();

        public void LeaveMatchResults() => LeaveMatchResultsRequested?.Invoke();

        public void RequestMatchResultsInfo() => MatchResultsInfoRequested?.Invoke();

        public void RequestUILighting() => UILightingRequested?.Invoke();

        public void HideTopMenu() => HideTopMenuRequested?.Invoke();
        #endregion

        #region Spectator
        public event Action<int> SetEnergyRequested;
        public event Action<string> SponsoredPlayerSet;
        public event Action SponsorInvolved;
        public event Action GotoSponsoredPlayerRequested;
        /// <summary>
        /// Takes a nullable action, so a caller can pass null as well as a SponsorAction.
        /// </summary>
        public event Action<SponsorAction?> SelectSponsorActionRequested;

        public void SetEnergy(int value) => SetEnergyRequested?.Invoke(value);

        /// <summary>
        /// The player is named by a string, not by an object, so the listener has to match by name.
        /// </summary>
        public void SetSponsoredPlayer(string playerName) => SponsoredPlayerSet?.Invoke(playerName);

        public void InvolveSponsor() => SponsorInvolved?.Invoke();

        public void GotoSponsoredPlayer() => GotoSponsoredPlayerRequested?.Invoke();

        public void SelectSponsorAction(SponsorAction? action) => SelectSponsorActionRequested?.Invoke(action);
        #endregion
    }
}
