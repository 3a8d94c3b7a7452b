/*
 * Binds a set of HUD widgets to a GameBridgeComponent. Show subscribes each widget's handler to a
 * bridge request event and then asks the bridge to set up the HUD, and Hide removes the same
 * subscriptions. The bridge is fetched when the menu is added to the stage, so Show depends on
 * that happening first. Thumbstick input is sent back to the bridge, a keyed table lets the bridge
 * toggle each widget's visibility, and Resize lays the widgets out.
 */
using System;
using System.Collections.Generic;
using BridgeTypes;
using Ixtarex.Aspects;
using UserInterface.Hud.Player;
using UserInterface.HUD.Pitching;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Diagnostics;
using SharedComponents.UserInterface.Diagnostics.WorldExplorer;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using DBGame;
using Flash = Ixtarex.Engine.UI.Flash;

namespace UserInterface.Shared.Hud
{
	/// <summary>
	/// Shared HUD class should not be copied per platform, as all of them do the same. Handles the display list.
	/// </summary>
	[Aspect]
     public abstract class SharedHUD : Menu
	{
		/// <summary>
		/// Maps each HudElement id to its widget so SetVisibility can show or hide it;
		/// SetVisibility ignores ids that are missing from this table.
		/// </summary>
		protected readonly Dictionary<HudElement, DisplayObject> elements = new Dictionary<HudElement, DisplayObject>();

		public ControlToggleButton btnControl;
		public KillFeed killFeed;
		public Counters counters;
		public Thumbstick thumbstick;
		public DamageMarkersContainer damageMarkers;
		public HealthMarkersContainer healthMarkers;
		public SoundMarkersContainer soundMarkers;
		public Feedback feedback;
		public CallToAction callToAction;
		public Minimap minimap;

		/// <summary>
		/// Set in OnAddedToStage; Show and Hide dereference it, so they rely on the menu already
		/// being on the stage.
		/// </summary>
		protected GameBridgeComponent bridge;

		/// <summary>
		/// Configures btnControl, counters and thumbstick before anything here assigns them, so
		/// those fields must already hold their objects when the constructor runs.
		/// </summary>
		protected SharedHUD()
		{
			counters.MouseEnabled = true;
			thumbstick.Fixed = false;
			thumbstick.AlwaysVisible = true;
			thumbstick.AutoReset = true;
			thumbstick.MovementThreshold = 0.0f;
			// Keeps the button's Selected flag the inverse of the thumbstick's Fixed flag;
			// ToggleThumbstickAnchoring keeps the same rule.
			btnControl.Selected = !thumbstick.Fixed;
			thumbstick.ShowTipWhenPressed = true;

			// Show the markers on the lowest level
			damageMarkers = new DamageMarkersContainer();
			// Each insert at index 0 pushes earlier children up, so after all three inserts the
			// sound markers are lowest, then health, then damage, all beneath the other widgets.
			AddChildAt(damageMarkers, 0);

			healthMarkers = new HealthMarkersContainer();
			AddChildAt(healthMarkers, 0);

			soundMarkers = new SoundMarkersContainer();
			AddChildAt(soundMarkers, 0);
			// Offsets the sound markers by 40 on both axes; Resize reuses this offset as a margin
			// on every side.
			soundMarkers.X = soundMarkers.Y = 40.0f;

			elements[HudElement.SoundMarkers] = soundMarkers;
			elements[HudElement.DamageMarkers] = damageMarkers;
			elements[HudElement.HealthMarkers] = healthMarkers;
			elements[HudElement.Thumbstick] = thumbstick;
			elements[HudElement.Counters] = counters;
			elements[HudElement.KillFeed] = killFeed;
			elements[HudElement.ControlButton] = btnControl;
			elements[HudElement.Feedback] = feedback;
			elements[HudElement.CallToAction] = callToAction;
			elements[HudElement.Minimap] = minimap;

			// Hidden at start; the bridge can show it through SetVisibility with
			// HudElement.ControlButton.
			btnControl.Visible = false;
		}
		public override void SetLanguage() { }

		protected override void OnAddedToStage(object sender, EventArgs e)
		{
			base.OnAddedToStage(sender, e);
			bridge = this.GetBridge<GameBridgeComponent>();
		}

		/// <summary>
		/// Every subscription added here has a matching removal in Hide; if one is left out, the
		/// next Show adds a second handler and that request runs twice.
		/// </summary>
		protected internal override void Show(Type previousMenu = null)
		{
			// Common
			bridge.SetVisibilityRequested += SetVisibility;
			bridge.SetTopMessageRequested += SetText;

			// Feedback
			bridge.AddFeedbackMessageRequested += feedback.AddMessageToQueue;

			// CTA
			bridge.AddCallToActionMessageRequested += callToAction.ShowMessage;
			bridge.ClearCallToActionMessagesRequested += callToAction.Clear;

			// Counters
			bridge.SetSpectatorsRequested += counters.SetSpectators;
			bridge.SetPlayersRequested += counters.SetPlayers;
			counters.TouchTap += OpenWorldExplorer;

			//	Damage Markers
			bridge.AddDamageMarkerRequested += damageMarkers.AddMarker;
			bridge.UpdateDamageMarkerRequested += damageMarkers.UpdateMarker;
			bridge.RemoveDamageMarkerRequested += damageMarkers.RemoveMarker;

			// Health Markers
			bridge.AddHealthMarkerRequested += healthMarkers.AddMarker;
			bridge.UpdateHealthMarkerRequested += healthMarkers.UpdateMarker;
			bridge.RemoveHealthMarkerRequested += healthMarkers.RemoveMarker;

			// Sound Markers
			bridge.AddSoundMarkerRequested += soundMarkers.AddMarker;
			bridge.SetSoundMarkerPositionRequested += soundMarkers.SetMarkerPosition;
			bridge.SetSoundMarkerAlphaRequested += soundMarkers.SetMarkerAlpha;
			bridge.RemoveSoundMarkerRequested += soundMarkers.RemoveMarker;

			// Kill
			bridge.AddKillMessageRequested += AddKillMessage;

			//Minimap
			bridge.SetupMinimapRequested += minimap.Setup;
			bridge.SetPlayerRequested += minimap.SetPlayer;
			bridge.SetSafeZoneRequested += minimap.SetSafeZone;
			bridge.SetEndZoneRequested += minimap.SetEndZone;

			// Thumbstick
			thumbstick.Pressed += OnThumbstickPressed;
			thumbstick.Moved += OnThumbstickMoved;
			thumbstick.Released += OnThumbstickReleased;

			// Control
			btnControl.TouchTap += ToggleThumbstickAnchoring;

			base.Show(previousMenu);
			this.MouseEnabled = false;

			// Setup is requested only after every handler is attached, so requests the bridge
			// raises during SetupHud or SharedBridgeReady reach the widgets.
			bridge.SetupHud();
			bridge.SharedBridgeReady();
		}

		/// <summary>
		/// Removes each subscription made in Show; the grouping order differs, which is harmless
		/// because each removal is independent.
		/// </summary>
		protected internal override void Hide(Type nextMenu = null)
		{
			bridge.SetVisibilityRequested -= SetVisibility;

			// Feedback
			bridge.AddFeedbackMessageRequested -= feedback.AddMessageToQueue;

			// CTA
			bridge.AddCallToActionMessageRequested -= callToAction.ShowMessage;
			bridge.ClearCallToActionMessagesRequested -= callToAction.Clear;

			// Common
			bridge.SetTopMessageRequested -= SetText;

			// Counters
			bridge.SetSpectatorsRequested -= counters.SetSpectators;
			bridge.SetPlayersRequested -= counters.SetPlayers;
			counters.TouchTap -= OpenWorldExplorer;

			//	Damage Markers
			bridge.AddDamageMarkerRequested -= damageMarkers.AddMarker;
			bridge.UpdateDamageMarkerRequested -= damageMarkers.UpdateMarker;
			bridge.RemoveDamageMarkerRequested -= damageMarkers.RemoveMarker;

			// Health Markers
			bridge.AddHealthMarkerRequested -= healthMarkers.AddMarker;
			bridge.UpdateHealthMarkerRequested -= healthMarkers.UpdateMarker;
			bridge.RemoveHealthMarkerRequested -= healthMarkers.RemoveMarker;

			// Sound Markers
			bridge.AddSoundMarkerRequested -= soundMarkers.AddMarker;
			bridge.SetSoundMarkerPositionRequested -= soundMarkers.SetMarkerPosition;
			bridge.SetSoundMarkerAlphaRequested -= soundMarkers.SetMarkerAlpha;
			bridge.RemoveSoundMarkerRequested -= soundMarkers.RemoveMarker;

			//Minimap
			bridge.SetupMinimapRequested -= minimap.Setup;
			bridge.SetPlayerRequested -= minimap.SetPlayer;
			bridge.SetSafeZoneRequested -= minimap.SetSafeZone;
			bridge.SetEndZoneRequested -= minimap.SetEndZone;

			// Kill
			bridge.AddKillMessageRequested -= AddKillMessage;

			// Thumbstick
			thumbstick.Pressed -= OnThumbstickPressed;
			thumbstick.Moved -= OnThumbstickMoved;
			thumbstick.Released -= OnThumbstickReleased;

			// Control
			btnControl.TouchTap -= ToggleThumbstickAnchoring;

			base.Hide(nextMenu);
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			Align(btnControl, HorizontalAlignment.Center, VerticalAlignment.Bottom);
			Align(counters, HorizontalAlignment.Right, VerticalAlignment.Top);
			Align(killFeed, HorizontalAlignment.Center, VerticalAlignment.Top);
			Align(thumbstick, HorizontalAlignment.Center, VerticalAlignment.Bottom);
			Align(callToAction, HorizontalAlignment.Right, VerticalAlignment.Top);
			Align(feedback, HorizontalAlignment.Right, VerticalAlignment.Top);
			Align(minimap, HorizontalAlignment.Left, VerticalAlignment.Top);

			// With the 40-unit offset, a 1280 by 720 stage gives a 1200 by 640 area, leaving an
			// equal margin on every side.
			soundMarkers.SetSize(width - soundMarkers.X * 2.0f, height - soundMarkers.Y * 2.0f);
		}

		protected override void OnStageResized(object sender = null, EventArgs e = null)
		{
			base.OnStageResized(sender, e);
			// Resets the thumbstick's interaction area to the current global viewport after each
			// stage resize.
			thumbstick.InteractionArea = Stage.GlobalViewport;
		}

		private void SetText(string value)
		{
			// Shows plain text as a call-to-action notification of type v22_script with duration
			// 2000 and priority 0.
			callToAction.ShowMessage(new MessageData { Config = new Notification() { m_name = DBGame.NotificationType.v22_script, m_duration = 2000, m_priority = 0, m_text = value } });
		}

		private void OpenWorldExplorer(object sender, TouchEventArgs touchevent)
		{
			// Opens the world explorer only when debugging was enabled at start; otherwise a tap
			// on the counters does nothing.
			if (DebugComponent.EnabledOnStart)
				DebugComponent.GetComponent<WorldExplorerComponent>(Stage.Component).Visible = true;
		}

		private void AddKillMessage(string victim, string killer, string weaponId)
		{
			killFeed.ShowMessage(victim, killer, weaponId);
		}

		private void OnThumbstickReleased(Vector2 value, Vector2 screenCoordinates, bool moved, bool tipShown)
		{
			// Press and release positions are divided by the viewport size, so a touch at (640,
			// 360) on a 1280 by 720 viewport is sent as (0.5, 0.5); Moved passes the stick value
			// unscaled.
			bridge.ReleaseThumbstick(moved, screenCoordinates / Stage.GlobalViewportSize, tipShown);
		}

		private void OnThumbstickMoved(Vector2 value, Vector2 screenCoordinates, bool moved, bool tipShown)
		{
			bridge.MoveThumbstick(value);
		}

		private void OnThumbstickPressed(Vector2 value, Vector2 screenCoordinates, bool moved, bool tipShown)
		{
			bridge.PressThumbstick(screenCoordinates / Stage.GlobalViewportSize);
		}

		private void SetVisibility(HudElement id, bool value)
		{
			if (elements.ContainsKey(id))
				elements[id].Visible = value;
		}

		/// <summary>
		/// Applies the button's current state before flipping it: Selected true gives Fixed true,
		/// threshold 0 and Selected false; Selected false gives Fixed false, threshold 5 and
		/// Selected true, so Selected stays the inverse of Fixed.
		/// </summary>
		private void ToggleThumbstickAnchoring(object sender, TouchEventArgs touchevent)
		{
			//Status is reverse from Releasing action.
			thumbstick.Fixed = btnControl.Selected;
			thumbstick.MovementThreshold = thumbstick.Fixed ? 0 : 5;
			btnControl.Selected = !btnControl.Selected;
		}
	}
}
