/*
 * Tracks one currency as an ordered stack of lots, each tagged free or paid; the totals per type
 * are summed from the lots on every read. Add appends to the end, merging into the last lot when
 * its type matches. Spend consumes lots from the front, oldest first, and reports how much of the
 * spent amount was free and how much was paid. Passing apply false runs the same spend on a copy,
 * which previews the result without changing the stack.
 */
using System.Collections.Generic;
using System.Linq;

namespace Game
{
    public class CurrencyData
    {
        public class StackItem
        {
            public int Quantity { get; set; }
            public CurrencyPaymentType PaiementType { get; set; }

            public StackItem()
            {
            }

            public StackItem(int quantity, CurrencyPaymentType paiementType)
            {
                Quantity = quantity
                    ;
                PaiementType = paiementType;
            }
        }

        public List<StackItem> Stack { get; set; } = new List<StackItem>();

        public CurrencyData()
        {
        }

        public CurrencyData(string currency)
        {
            CurrencyType = currency;
        }

        public string CurrencyType { get; set; }
        public int QuantityFree { get => Stack.Where(x => x.PaiementType == CurrencyPaymentType.FREE).Sum(x => x.Quantity); }
        public int QuantityPaid { get => Stack.Where(x => x.PaiementType == CurrencyPaymentType.PAID).Sum(x => x.Quantity); }

        public void Add(int quantity, CurrencyPaymentType paymentType)
        {
            // Zero and negative quantities are ignored. Merging only checks the last lot, so
            // adding FREE 2, PAID 3, FREE 4 keeps three lots.
            if (quantity > 0)
            {
                StackItem lastItem = Stack.LastOrDefault();
                if (lastItem != null && lastItem.PaiementType == paymentType)
                {
                    lastItem.Quantity += quantity;
                }
                else
                {
                    Stack.Add(new StackItem(quantity, paymentType));
                }
            }
        }

        public CurrencySpendingResult Spend(int quantity, bool apply = true)
        {
            if (apply)
            {
                return Spend_private(quantity, Stack);
            }
            else
            {
                List<StackItem> clonedStack = new List<StackItem>();
                // Each lot is copied, not just the list, because Spend_private changes Quantity in
                // place.
                Stack.ForEach(x => clonedStack.Add(new StackItem(x.Quantity, x.PaiementType)));

                return Spend_private(quantity, clonedStack);
            }
        }

        public bool IsEmpty => QuantityPaid <= 0 && QuantityFree <= 0;

        private CurrencySpendingResult Spend_private(int quantity, List<StackItem> currenciesStack)
        {
            var decompResult = new CurrencySpendingResult(CurrencyType);

            int currencyFree = 0;
            int currencyPaid = 0;
            int elementsToRemove = 0;

            int sum = quantity;
            // Example with stack [FREE 5, PAID 10, FREE 3] and a spend of 8: the first lot is
            // drained (free 5, with 3 still to take), and the second drops to 7 (paid 3). The
            // result is free 5, paid 3, and the stack becomes [PAID 7, FREE 3]. A quantity above
            // the total drains every lot and reports only what existed; a quantity of 0 or less
            // changes nothing.
            for (var i = 0; i < currenciesStack.Count && sum > 0; ++i)
            {
                StackItem item = currenciesStack[i];

                int oldQuantity = 0;
                int newQuantity = item.Quantity;
                if (sum >= item.Quantity)
                {
                    sum -= item.Quantity;
                    item.Quantity = 0;

                    elementsToRemove++;
                }
                else
                {
                    item.Quantity -= sum;
                    sum = 0;
                }

                // oldQuantity ends up as the amount taken from this lot.
                oldQuantity = newQuantity - item.Quantity;
                if (item.PaiementType == CurrencyPaymentType.FREE)
                {
                    currencyFree += oldQuantity;
                }
                else
                {
                    currencyPaid += oldQuantity;
                }
            }

            decompResult.QuantityFree = currencyFree;
            decompResult.QuantityPaid = currencyPaid;

            if (elementsToRemove >= 0)
            {
                // Drained lots always form a prefix, because only the last lot visited can be left
                // partly filled, so removing from index 0 is enough.
                currenciesStack.RemoveRange(0, elementsToRemove);
            }

            return decompResult;
        }
    }
}
