using System.Globalization;

namespace UserInterface.Menus.Training
{
    /// <summary>The player's training points (his crystals): shown, and spent by the menu's transactions.</summary>
    partial class TrainingPointsInfo
    {
        public TrainingPointsInfo(object root, Ixtarex.Engine.UI.Flash.Display.DisplayObjectContainer page)
        {
            page.addChild(this);
        }

        public int Points => Apps.Safe.Player.hardCurrency;

        public void UpdateDisplay()
        {
            if (stat1Value != null)
                stat1Value.text = Points.ToString(CultureInfo.InvariantCulture);
        }

        public void Hide()
        {
            visible = false;
        }

        /// <summary>A transaction of the menu is done: its points are taken off and the points shown again.</summary>
        public void TransactionComplete(Analytics.Action action, int spent = 0)
        {
            Apps.Safe.Player.hardCurrency -= spent;
            UpdateDisplay();
            AnalyticsCaster.LogTransaction(new CrystalReward { Action = action, Amount = spent, Where = "TrainingMenu" });
        }
    }
}
