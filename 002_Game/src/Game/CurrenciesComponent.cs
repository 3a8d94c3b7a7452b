/*
 * Manages currency data per user. Each Credential maps through GetUserData to a UserData holding
 * the currency table and two conversion tables, and the lookup methods read from that bundle.
 * LoadUserData returns a new UserData with all three fields left null.
 * NativeGetCurrenciesInventory reads the world's profile component instead, building a paid entry
 * and a free entry for HardCurrency and SoftCurrency through GetCurrencyObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util;

namespace Game
{
    [Component("Game Specific/MetaGame/Currencies", false)]
    public class CurrenciesComponent : GenericUserDataComponent<CurrenciesComponent.UserData>
    {
        /// <summary>
        /// The per-user bundle returned by GetUserData: the currency table supplies images and
        /// ordering, and the soft-to-hard table backs ConvertSoftToHard.
        /// </summary>
        public class UserData
        {
            public ConversionHCDataCollection softToHardConversionSpecs;
            public ConversionPortraitDataCollection portraitConversionSpecs;
            public Currencies currencies;
        }
        private Dictionary<Credential, UserData> perUserData = new Dictionary<Credential, UserData>();

        string currenciesOrderTableName;
        string softConversionTableName;

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        [Verb]
        public void Getcurr()
        {
            NativeGetCurrenciesInventory();
        }
        public object NativeGetCurrenciesInventory()
        {
                var currencies = new Dictionary<string, object>();
                var playerProfile = this.World.GetProfileComponent();
                var currenciesNames = new List<string>
                {
                    { "HardCurrency" },
                    { "SoftCurrency" },
                };

                foreach (var currencyType in currenciesNames)
                {
                    var currencyTracking = playerProfile.GetOrCreateCurrencyTracking(currencyType);
                    var currencyDict = new Dictionary<string, object>();

                    // Each part's quantity is passed as the cost, so "count" reports that part's
                    // size, and "hasFunds" compares the profile's amount for the currency against
                    // it.
                    currencyDict["paid"] = GetCurrencyObject(currencyType, currencyTracking.QuantityPaid, true, playerProfile);
                    currencyDict["free"] = GetCurrencyObject(currencyType, currencyTracking.QuantityFree, true, playerProfile);

                    currencies[currencyType] = currencyDict;
                }

                return currencies;
        }

        public Currency GetCurrency(Credential credential, string id)
        {
            UserData userData = GetUserData(credential);
            return userData.currencies[id];
        }
        public Currency GetCurrency(Credential credential, CurrencyType type)
        {
            string id = type.ToString();
            UserData userData = GetUserData(credential);
            return userData.currencies[id];
        }


        public List<Currency> GetCurrenciesToDisplay(Credential credential, List<string> typesDisplay)
        {
            // Keeps currencies whose Id appears in typesDisplay (exact string match) and sorts
            // them by OrderId. Since Currencies assigns OrderId in insertion order, the result
            // follows table order, not the order of typesDisplay.
            return GetUserData(credential).currencies.Where(x => typesDisplay.Contains(x.Id)).ToList().OrderBy(x => x.OrderId).ToList();
        }

        public Currencies GetCurrencies(Credential credential)
        {
            return GetUserData(credential).currencies;
        }


        public string GetImagePath(Credential credential, string currencyId)
        {
            UserData userData = GetUserData(credential);
            // A null id or an id missing from the table yields an empty string instead of an
            // exception.
            if(currencyId != null && userData.currencies.Keys.Contains(currencyId))
            {
                return userData.currencies[currencyId].Image;
            }
            return string.Empty;
        }

        public string GetImageVectPath(Credential credential, string currencyId)
        {
            UserData userData = GetUserData(credential);
            if (currencyId != null && userData.currencies.Keys.Contains(currencyId))
            {
                return userData.currencies[currencyId].ImageVect;
            }
            return string.Empty;
        }

        public Dictionary<string, object> GetCurrencyObject(string id, int cost, bool vectorialImage, PlayerProfileComponent profile)
        {
            // The owned amount comes from the profile, and the image lookup uses the profile's
            // FedId as the credential.
            int owned = profile.GetCurrency(id);
          
            return new Dictionary<string, object>
            {
                {"id", id},
                {"img", vectorialImage ? GetImageVectPath(profile.FedId, id) : GetImagePath(profile.FedId, id)},
                {"count", cost},
                {"hasFunds", owned >= cost},
                {"owned", owned}
            };
        }

        public int ConvertSoftToHard(Credential credential, int soft)
        {
            // GetComputedValue returns whole numbers stored in a float, so the cast only changes
            // the type. Inputs below the lowest table Base convert to 0.
            return (int)GetUserData(credential).softToHardConversionSpecs.GetComputedValue(soft);
            
        }

        protected override UserData LoadUserData(Credential credential)
        {
            UserData userData = new UserData();
            return userData;
        }

        void BuildCurrencies(UserData userData, Database db)
        {
        }

        [Choice("Table_Values")]
        public string CurrenciesOrderTableName
        {
            get => currenciesOrderTableName;
            // The setter goes through NotifySet on the backing field, as SoftConversionTableName
            // does.
            set => NotifySet(ref currenciesOrderTableName, value);
        }

        [Choice("Table_Values")]
        public string SoftConversionTableName
        {
            get => softConversionTableName;
            set => NotifySet(ref softConversionTableName, value);
        }
    }
}
