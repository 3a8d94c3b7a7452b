/*
 * Runs an event-driven menu. Show subscribes every handler and Hide removes the same set, so the
 * two lists must stay in step. The bridge component is the menu's only link to the game: the menu
 * asks it for body-part data, and its BodyPartsDataProvided answer refreshes the gender buttons,
 * the skin buttons and the cards. Taps and drags become bridge calls, and each change is followed
 * by a fresh request so that the shown parts match the new state.
 */
using System;
using System.Collections.Generic;
using DBGame;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using UserInterface.Shared.Gear;
using UserInterface.Shared.Menus;
using static Ixtarex.Engine.InputManager;

namespace UserInterface.Menus.Character
{
	/// <summary>
	/// Character creation and customisation: the head, top and bottom tabs list the body parts the
	/// game provides, the skin tab holds gender, skin tone and the player's name, and dragging the
	/// background turns the character. Confirm names the character, saves and leaves; it stays
	/// disabled while the name is empty.
	/// </summary>
	public class CharacterMenu : Menu
	{
		public PageTitle pageTitle;
		public CustomisationPanel customisationPanel;
		public PresetOutfits presetOutfits;
		public LabeledButton btnConfirm;
		/// <summary>
		/// After Resize this spans the full menu size, and its touches drive the character drag.
		/// </summary>
		public MovieClip dragArea;

		/// <summary>
		/// This is fetched in Show and used by Hide and by every handler, so none of them may run
		/// before Show.
		/// </summary>
		private MainBridgeComponent _bridge;
		/// <summary>
		/// Holds the last stage position seen during a drag, so each move sends only the change
		/// since the previous event.
		/// </summary>
		private Vector2 _dragPosition;

		public override void SetLanguage()
		{
			pageTitle.Text = Strings.Menus.CharacterMenuTitle.GetLocalizedString();
			btnConfirm.Label = Strings.Menus.ConfirmButton.GetLocalizedString();
			customisationPanel.SetLanguage();
			presetOutfits.SetLanguage();
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			// The drag area is stretched to the full width and height given, so drags are caught
			// across the whole menu.
			dragArea.Width = width;
			dragArea.Height = height;

			Align(pageTitle, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
			Align(customisationPanel, HorizontalAlignment.Right, VerticalAlignment.Center, 0, 0, true);
			Align(presetOutfits, HorizontalAlignment.Left, VerticalAlignment.Center, 0, 0, true);
			Align(btnConfirm, HorizontalAlignment.Center, VerticalAlignment.Bottom, 0, 0, true);
		}

		protected internal override void Show(Type previousMenu = null)
		{
			_bridge = this.GetBridge<MainBridgeComponent>();
			// This is subscribed before any request is sent, so the first answer is not missed.
			_bridge.BodyPartsDataProvided += OnBodyPartsDataProvided;
			_bridge.KeyPressed += OnKeyPressed;

			customisationPanel.btnHead.TouchTap += OnTabTap;
			customisationPanel.btnTop.TouchTap += OnTabTap;
			customisationPanel.btnBottom.TouchTap += OnTabTap;
			customisationPanel.btnSkin.TouchTap += OnTabTap;
			customisationPanel.bodyPartsPane.content.TouchTap += OnBodyPartTap;

			var general = customisationPanel.generalPanel;
			general.btnMale.TouchTap += OnGenderTap;
			general.btnFemale.TouchTap += OnGenderTap;
			general.btnSkinLight.TouchTap += OnSkinTap;
			general.btnSkinMedium.TouchTap += OnSkinTap;
			general.btnSkinDark.TouchTap += OnSkinTap;
			general.userName.Updated += OnNameUpdated;

			presetOutfits.preset1.TouchTap += OnPresetTap;
			presetOutfits.preset2.TouchTap += OnPresetTap;
			presetOutfits.preset3.TouchTap += OnPresetTap;

			btnConfirm.TouchTap += OnConfirm;

			dragArea.TouchBegin += OnDragBegin;
			dragArea.TouchMove += OnDragMove;
			dragArea.TouchEnd += OnDragEnd;

			// A null name from the bridge becomes empty text. OnNameUpdated is then called
			// directly so that Confirm starts disabled when the name is empty.
			general.userName.Text = _bridge.RequestPlayerName() ?? string.Empty;
			OnNameUpdated();

			customisationPanel.Running = true;
			_bridge.SignalCheckpointReached(Checkpoint.CharacterInspected);
			// Selecting the head tab sends the first body-parts request, and it does so only after
			// all handlers are attached.
			SelectTab(customisationPanel.btnHead);

			base.Show(previousMenu);
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			// Removes exactly what Show added. A handler left attached would keep firing after the
			// menu closes, and the next Show would attach it a second time.
			_bridge.BodyPartsDataProvided -= OnBodyPartsDataProvided;
			_bridge.KeyPressed -= OnKeyPressed;

			customisationPanel.btnHead.TouchTap -= OnTabTap;
			customisationPanel.btnTop.TouchTap -= OnTabTap;
			customisationPanel.btnBottom.TouchTap -= OnTabTap;
			customisationPanel.btnSkin.TouchTap -= OnTabTap;
			customisationPanel.bodyPartsPane.content.TouchTap -= OnBodyPartTap;

			var general = customisationPanel.generalPanel;
			general.btnMale.TouchTap -= OnGenderTap;
			general.btnFemale.TouchTap -= OnGenderTap;
			general.btnSkinLight.TouchTap -= OnSkinTap;
			general.btnSkinMedium.TouchTap -= OnSkinTap;
			general.btnSkinDark.TouchTap -= OnSkinTap;
			general.userName.Updated -= OnNameUpdated;

			presetOutfits.preset1.TouchTap -= OnPresetTap;
			presetOutfits.preset2.TouchTap -= OnPresetTap;
			presetOutfits.preset3.TouchTap -= OnPresetTap;

			btnConfirm.TouchTap -= OnConfirm;

			dragArea.TouchBegin -= OnDragBegin;
			dragArea.TouchMove -= OnDragMove;
			dragArea.TouchEnd -= OnDragEnd;

			customisationPanel.Running = false;
			_bridge.ClosedCharacterMenu();

			base.Hide(nextMenu);
		}

		private void SelectTab(TabButton tab)
		{
			customisationPanel.SelectedTab = tab;

			// The skin tab shows the general panel in place of the body parts.
			bool skin = tab == customisationPanel.btnSkin;
			// Exactly one of the general panel and the body parts pane is visible at any time.
			customisationPanel.generalPanel.Visible = skin;
			customisationPanel.bodyPartsPane.Visible = !skin;
			RequestBodyParts();
		}

		/// <summary>
		/// Asks for the parts of the selected tab; the skin tab asks for the head, whose answer
		/// carries the gender and skin tone that its buttons show.
		/// </summary>
		private void RequestBodyParts()
		{
			var tab = customisationPanel.SelectedTab;
			// Top maps to Body and Bottom maps to Legs. Both Head and Skin fall through to Head.
			_bridge.RequestBodyPartsData(tab == customisationPanel.btnTop ? BodyPartTypes.Body
				: tab == customisationPanel.btnBottom ? BodyPartTypes.Legs
				: BodyPartTypes.Head);
		}

		private void OnBodyPartsDataProvided(BodyPartGenders gender, SkinTone skinTone, List<BodyPartCard> cards, int equippedIndex)
		{
			var general = customisationPanel.generalPanel;
			// These buttons are updated on every answer, whichever tab asked. Each button is
			// selected only when the value matches it.
			general.btnMale.Selected = gender == BodyPartGenders.Male;
			general.btnFemale.Selected = gender == BodyPartGenders.Female;
			general.btnSkinLight.Selected = skinTone == SkinTone.Light;
			general.btnSkinMedium.Selected = skinTone == SkinTone.Medium;
			general.btnSkinDark.Selected = skinTone == SkinTone.Dark;

			// The cards and the equipped index go to the panel exactly as received.
			customisationPanel.SetData(cards, equippedIndex);
		}

		private void OnTabTap(object sender, TouchEventArgs e)
		{
			// The cast assumes that only the four tab buttons are subscribed to this handler.
			SelectTab((TabButton)sender);
		}

		private void OnBodyPartTap(object sender, TouchEventArgs e)
		{
			// Taps bubble up to the list from the tapped card; locked cards are disabled.
			for (var target = e.Target; target != null; target = target.Parent)
			{
				// The walk stops at the first enabled BodyPartItem. A tap on a disabled card, or
				// outside any card, reaches null and changes nothing.
				if (target is BodyPartItem item && item.Enabled)
				{
					customisationPanel.SelectedItem = item;
					// The bridge receives the card's m_name, not the card itself.
					_bridge.SetBodyPart(item.BodyPart.m_name);
					return;
				}
			}
		}

		private void OnGenderTap(object sender, TouchEventArgs e)
		{
			// Any sender other than btnMale counts as Female. The current tab's parts are then
			// requested again, so the cards and buttons reflect the change.
			_bridge.SetGender(sender == customisationPanel.generalPanel.btnMale ? BodyPartGenders.Male : BodyPartGenders.Female);
			RequestBodyParts();
		}

		private void OnSkinTap(object sender, TouchEventArgs e)
		{
			var general = customisationPanel.generalPanel;
			// Light and Medium are matched by sender; any other sender means Dark.
			_bridge.SetSkinTone(sender == general.btnSkinLight ? SkinTone.Light
				: sender == general.btnSkinMedium ? SkinTone.Medium
				: SkinTone.Dark);
			RequestBodyParts();
		}

		private void OnPresetTap(object sender, TouchEventArgs e)
		{
			// This only marks the preset as selected; no bridge call is made here.
			presetOutfits.SelectedItem = (PresetButton)sender;
		}

		private void OnNameUpdated()
		{
			// Any non-empty text enables Confirm, even a single space.
			btnConfirm.Enabled = customisationPanel.generalPanel.userName.Text.Length > 0;
		}

		/// <summary>
		/// The default arguments let OnKeyPressed call this without a touch. The empty check
		/// repeats the button's disabled state because the Back key bypasses the button.
		/// </summary>
		private void OnConfirm(object sender = null, TouchEventArgs e = null)
		{
			string name = customisationPanel.generalPanel.userName.Text;
			if (name.Length == 0)
				return;

			// The name is set and the customisation saved before the menu is popped off the stack.
			_bridge.SetPlayerName(name);
			_bridge.SaveCharacterCustomisation();
			MenuStack.Pop();
		}

		private void OnKeyPressed(Key key)
		{
			// Back acts as Confirm only while the menu takes mouse input and no popup is shown.
			// With an empty name it does nothing.
			if (key == Key.Back && MouseEnabled && !_bridge.IsAnyPopupShown())
			{
				OnConfirm();
			}
		}

		private void OnDragBegin(object sender, TouchEventArgs e)
		{
			// Records the starting point so that the first move reports its change from where the
			// touch began.
			_dragPosition = e.StagePos;
			_bridge.DragCharacterBegin();
		}

		private void OnDragMove(object sender, TouchEventArgs e)
		{
			// Example: a move from (100,50) to (110,45) sends (10,-5), and (110,45) then becomes
			// the new base.
			_bridge.DragCharacterMove(e.StagePos - _dragPosition);
			_dragPosition = e.StagePos;
		}

		private void OnDragEnd(object sender, TouchEventArgs e)
		{
			// No end position is sent; the bridge receives only the end signal.
			_bridge.DragCharacterEnd();
		}
	}
}
