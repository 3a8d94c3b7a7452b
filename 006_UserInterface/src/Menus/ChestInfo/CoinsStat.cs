/*
 * Coin-range display clip that wraps its child text field named "coins" in a self-sizing TextBox.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.ChestInfo
{
	public class CoinsStat : MovieClip, IFastAccess
	{
		private TextBox _coins;
		public CoinsStat()
		{
			_coins = new TextBox((GetChildByName("coins") as Textfield), new TextBox.Format {
				WidthAdjustment = TextBox.AdjustmentType.ContainText
			});
		}

		/// <summary>
		/// Takes preformatted text, such as "10 - 50" from LootInfo.SetCoins.
		/// </summary>
		public void SetCoins(string value)
		{
			_coins.Text = value;
		}
	}
}
