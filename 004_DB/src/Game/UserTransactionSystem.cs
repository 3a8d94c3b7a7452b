using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
    /// <summary>The record of what the player was given and where from: each transaction is kept and logged.</summary>
    public static class UserTransactionSystem
    {
        public enum ItemSource
        {
            GOALS
        }

        /// <summary>One transaction: its source, the currency and item amounts and the item's name.</summary>
        public struct Transaction
        {
            public ItemSource Source;
            public int Currency;
            public int Amount;
            public string Item;
        }

        public static readonly List<Transaction> Transactions = new List<Transaction>();

        public static void AddTransaction(ItemSource source, int currency, int amount, string item)
        {
            Transactions.Add(new Transaction { Source = source, Currency = currency, Amount = amount, Item = item });
            Log.Info("[transaction] {0} currency {1} {2} x{3}", source, currency, item, amount);
        }
    }
}
