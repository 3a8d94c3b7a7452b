/*
 * Serializable currency record with a type name, a public integer balance and private upper and
 * lower bounds.
 */
using Ixtarex.Engine;
using Ixtarex.Util.Serialization.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Game
{
    [Serializable]
    public class Currency
    {

        private string currencyType = String.Empty;
        public int balance = 0;

        private int maxValue;
        private int minValue;
        public Currency() { }
        /// <summary>
        /// The optional parameters default the bounds to 999 and 0, so a call that gives only a
        /// type name passes maxValue 999 and minValue 0.
        /// </summary>
        public Currency(string currencyType, int maxValue = 999, int minValue = 0)
        {

        }

        public Currency(Currency other)
        {

        }

        public void Reset()
        {

        }
    }
}
