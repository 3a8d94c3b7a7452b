/*
 * Fills the chest loot panel from chest data and lays out the strip of guaranteed extras.
 * SetLanguage writes the localized rarity names and captions. SetData writes coins, cards and
 * extras, then restarts the container from frame 1. SetExtras first makes every extras element
 * visible and puts the epic row back at its stored X, so each call starts from the same layout.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Menus.ChestInfo
{
	public class LootInfo : MovieClip, IFastAccess
	{
		public LootInfoContainer loot;


		public LootInfo()
		{
			loot.AddStops();
		}

		public void SetLanguage()
		{
			
			loot.extraStats.extraStatRare.type.Text = Strings.CommonStrings.GetGearRarity(DBMeta.Rarity.Rare);
			loot.extraStats.extraStatEpic.type.Text = Strings.CommonStrings.GetGearRarity(DBMeta.Rarity.Epic);
			loot.SetLanguage();
		}

		public void SetData(BridgeTypes.ChestInfoData chestInfoData)
		{
			SetCoins(chestInfoData.minCoins, chestInfoData.maxCoins);
			SetCards(chestInfoData.numCards);
			SetExtras(chestInfoData.minRare, chestInfoData.minEpic);
			loot.GotoAndPlay(1);
		}

		private void SetExtras(int minRare, int minEpic)
		{
			ExtraStats extraStats = loot.extraStats;
			extraStats.extraStatRare.amount.Text = minRare.ToString();
			extraStats.extraStatEpic.amount.Text = minEpic.ToString();
			// Undoes an earlier call that moved the epic row into the rare slot.
			extraStats.extraStatEpic.X = extraStats.EpicX;
			loot.extraBack.Visible = true;
			extraStats.Visible = true;
			extraStats.extraStatRare.Visible = true;
			extraStats.extraStatEpic.Visible = true;
			loot.txtGuaranteed.Visible = true;

			// With no guarantees, the strip, its backing and its caption are hidden.
			if (minRare == 0 && minEpic == 0)
			{
				loot.extraBack.Visible = false;
				extraStats.Visible = false;
				loot.txtGuaranteed.Visible = false;
			}
			else if (minRare == 0 && minEpic > 0)
			{
				extraStats.extraStatRare.Visible = false;
				// For example, rare 0 and epic 3: the backing runs from the epic row's original X
				// to the right edge, and then the epic row moves into the rare row's slot.
				loot.extraBack.Width = extraStats.Width - extraStats.extraStatEpic.X;
				extraStats.extraStatEpic.X = extraStats.extraStatRare.X;
			}
			else if (minEpic == 0)
			{
				extraStats.extraStatEpic.Visible = false;
				loot.extraBack.Width = extraStats.Width - extraStats.extraStatEpic.X;
			}
			else
			{
				// Both rows are shown, so the backing spans the full width.
				extraStats.extraStatEpic.Visible = true;
				loot.extraBack.Width = extraStats.Width;
			}
		}

		private void SetCards(int numCards)
		{
			loot.cardsStat.cards.Text = numCards.ToString();
		}

		private void SetCoins(int minCoins, int maxCoins)
		{
			// Shows the range as, for example, "10 - 50".
			loot.coinsStat.SetCoins(minCoins + " - " + maxCoins);
		}
	}
}
