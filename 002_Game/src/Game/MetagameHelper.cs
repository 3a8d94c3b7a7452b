/*
 * Metagame-side helpers for currencies, rewards, profiles and tooltip text. Spending checks go
 * through remote requests: ConvertCurrency raises NotEnoughCurrencies, and ConvertCurrencyRequest
 * prices a soft cost in hard currency and compares it with the profile's balance, reporting any
 * shortfall. Profiles come from the profile manager's loaded objects or from a server request that
 * opens a session and loads them. Tooltip titles and descriptions resolve "get.<name>"
 * placeholders through a lazily cached player profile. The popup helpers build localized title and
 * message text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.Scene;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.Announce;
using Ixtarex.Util;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.Localization;

namespace Game
{
    /// <summary>
    /// Outcome of a spend check. ConvertCurrencyRequest fills Cost only with the hard-currency
    /// shortfall when the result is c_notEnoughCurrency.
    /// </summary>
    public class RequestSpendResult
    {
        public RequestResultEnum Result { get; set; }
        public int Cost { get; set; }

        public RequestSpendResult() { }

        public RequestSpendResult(RequestResultEnum result, int cost = 0)
        {
            Result = result;
            Cost = cost;
        }
    }

    /// <summary>
    /// Outcome of a reward request. A non-null CrateId marks the result as a crate, and Rewards
    /// starts empty rather than null.
    /// </summary>
    public class RequestRewardsResult
    {
        public RequestResultEnum Result { get; set; }

        public List<RewardItem> Rewards { get; set; } = new List<RewardItem>();
        public string CrateId { get; set; } = null;
        public int Cost { get; set; } = 0;
        public int Timeleft { get; set; } = 0;

        public bool IsCrate { get { return CrateId != null; } }

        public RequestRewardsResult() { }
        public RequestRewardsResult(RequestResultEnum result) { Result = result; }
    }

    [Component(defaultParent: "Game Specific/MetaGame/Metagame")]
    public class MetagameComponent : GenericUserDataComponent<MetagameComponent.UserData>
    {
        public class UserData {
        }

        // --------------------------------------------------------------- //
        // Event Delegates
        // --------------------------------------------------------------- //

        public delegate void CurrencyConversionActionDelegate();

        // --------------------------------------------------------------- //
        // Events
        // --------------------------------------------------------------- //

        public event EventHandler<NotEnoughCurrenciesArgs> NotEnoughCurrencies;

        /// <summary>
        /// Payload of NotEnoughCurrencies: the CurrencyType name as text, and the cost that could
        /// not be paid.
        /// </summary>
        public struct NotEnoughCurrenciesArgs
        {
            public string Currency { get; }
            public int Quantity { get; }

            public NotEnoughCurrenciesArgs(string currency, int quantity)
            {
                Currency = currency;
                Quantity = quantity;
            }
        }

        // --------------------------------------------------------------- //
        // Functions
        // --------------------------------------------------------------- //
        #region Static
        public static List<RewardItem> MergeRewards(List<RewardItem> rewards)
        {
            // Sums quantities per reward id. The first item seen for an id is cloned, and later
            // quantities are added to that clone, so [gold 10, gem 1, gold 5] gives gold 15 and
            // gem 1.
            Dictionary<string, RewardItem> tempDict = new Dictionary<string, RewardItem>();
            foreach (RewardItem reward in rewards)
            {
                if (tempDict.Keys.Contains(reward.Id))
                {
                    tempDict[reward.Id].Quantity += reward.Quantity;
                }
                else
                {
                    tempDict[reward.Id] = reward.Clone();
                }
            }

            List<RewardItem> mergedRewards = new List<RewardItem>();
            tempDict.ForEach(x => mergedRewards.Add(x.Value));

            return mergedRewards;
        }
        #endregion //Static

        /// <summary>
        /// Builds the data for a not-enough-currency prompt. A soft cost also carries its
        /// hard-currency equivalent, a hard cost carries only itself, and other currency is listed
        /// under "agents". Any other currency type yields an empty dictionary. Needs the MetaGame
        /// object to hold a CurrenciesComponent.
        /// </summary>
        public Dictionary<string, object> GetObjectForNotEnoughCurrency(CurrencyType currency, int cost)
        {
            PlayerProfileComponent profile = PlayerProfile;
            CurrenciesComponent metaGame = World.GetMetaGame().GetComponent<CurrenciesComponent>();
            Dictionary<string, object> obj = new Dictionary<string, object>();
            if (currency == CurrencyType.SoftCurrency)
            {
                obj["type"] = "SOFT";
                obj["titleLocId"] = "menu.TITLE_TAG";
                obj["subTitleLocId"] = "menu.SUBTITLE_TAG";
                obj["img"] = metaGame.GetCurrency(profile.FedId, CurrencyType.SoftCurrency).Image;
                obj["id"] = string.Empty;

                // The soft shortfall is shown together with the hard amount that would cover it.
                var hEq = metaGame.ConvertSoftToHard(profile.FedId, cost);

                obj["soft"] = metaGame.GetCurrencyObject(CurrencyType.SoftCurrency.ToString(), cost, true, PlayerProfile);
                obj["hard"] = metaGame.GetCurrencyObject(CurrencyType.HardCurrency.ToString(), hEq, true, PlayerProfile);
            }
            else if (currency == CurrencyType.HardCurrency)
            {
                obj["type"] = " IAP";
                obj["titleLocId"] = "menu.TITLE_TAG";
                obj["subTitleLocId"] = "menu.SUBTITLE_TAG";
                obj["img"] = string.Empty;
                obj["id"] = string.Empty;

                obj["hard"] = metaGame.GetCurrencyObject(CurrencyType.HardCurrency.ToString(), cost, true, PlayerProfile);
            }
            else if (currency == CurrencyType.OtherCurrency)
            {
                obj["type"] = "OTHER";
                obj["titleLocId"] = "menu.TITLE_TAG";
                obj["subTitleLocId"] = "menu.SUBTITLE_TAG";
                obj["img"] = metaGame.GetCurrency(profile.FedId, CurrencyType.OtherCurrency).Image;
                obj["id"] = string.Empty;

                obj["agents"] = metaGame.GetCurrencyObject(CurrencyType.OtherCurrency.ToString(), cost, true, PlayerProfile);
            }
            return obj;
        }

        public void ConvertCurrency(CurrencyConversionActionDelegate actionDelegate, int cost, CurrencyType currency, string userInterfaceCallback = null)
        {
            // Listeners hear about the shortfall first, with the currency name and the cost.
            NotEnoughCurrencies?.Invoke(this, new NotEnoughCurrenciesArgs(currency.ToString(), cost));

            Action<object> onConvertConfirmed = null;
            // On a confirmed result for a non-hard currency, asks the server to convert. Success
            // runs actionDelegate; a failed soft conversion re-enters with the reported hard
            // shortfall as a hard-currency request. A null response or any exception ends quietly.
            onConvertConfirmed = async (object resultObject) =>
            {
                var resultValue = resultObject as Dictionary<string, object>;
                // The "result" entry must be a bool. Hard currency never converts further, which
                // limits the re-entry to one step.
                if ((bool)resultValue["result"] && currency != CurrencyType.HardCurrency)
                {
                    try
                    {
                        var rsResult = await ConvertCurrencyAsync(cost);
                        if (rsResult != null)
                        {
                            if (rsResult.Result == RequestResultEnum.c_noError)
                            {
                                actionDelegate?.Invoke();
                            }
                            else if (currency == CurrencyType.SoftCurrency)
                            {
                                ConvertCurrency(null, rsResult.Cost, CurrencyType.HardCurrency, userInterfaceCallback);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            };
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Picks the title key and message for a profile reset or removal. A ResetRewardItem picks
        /// by reset type; any other item with a negative quantity picks by type name using the
        /// absolute value, so -50 SoftCurrency formats Prog.RemovedSoft with 50. An age reset
        /// changes only the title, and unmatched types keep the generic title.
        /// </summary>
        public async Task ShowResetPopup(PlayerProfileComponent profile, RewardItem rewardItem, string message, CancellationToken ct)
        {
            string titleLocId = "crm.ResetTitleGeneric";
            string msg = string.Empty;
            if (message != null)
            {
                // A given message comes first, separated by a newline from the formatted amount.
                msg = message + "\n";
            }

            ResetRewardItem resetReward = rewardItem as ResetRewardItem;
            if(resetReward != null)
            {
                switch(resetReward.ResetType)
                {
                    case ResetProfileType.c_age:
                        titleLocId = "crm.ResetAgeGateTitle";
                        break;
                    case ResetProfileType.c_hardCurrency:
                        titleLocId = "crm.AdjustedHCTitle";
                        msg += World.GetLocalization().FormatString("Prog.AdjustGems", rewardItem.Quantity);
                        break;
                    case ResetProfileType.c_softCurrency:
                        titleLocId = "crm.AdjustedSCTitle";
                        msg += World.GetLocalization().FormatString("Prog.AdjustSoft", rewardItem.Quantity);
                        break;
                    case ResetProfileType.c_playerXP:
                        titleLocId = "crm.AdjustedPlayerXP";
                        msg += World.GetLocalization().FormatString("Prog.AdjustPXP", rewardItem.Quantity);
                        break;
                    case ResetProfileType.c_otherCurrency:
                        titleLocId = "crm.AdjustedOtherTitle";
                        msg += World.GetLocalization().FormatString("Prog.AdjustOther", rewardItem.Quantity);
                        break;
                }
            }
            else if(rewardItem.Quantity < 0)
            {
                int quantity = Math.Abs(rewardItem.Quantity);
                switch(rewardItem.Type)
                {
                    case "PlayerXP":
                        titleLocId = "crm.RemovedPlayerXP";
                        msg += World.GetLocalization().FormatString("Prog.RemovedPXP", quantity);
                        break;
                    case "SoftCurrency":
                        titleLocId = "crm.RemovedSCTitle";
                        msg += World.GetLocalization().FormatString("Prog.RemovedSoft", quantity);
                        break;
                    case "HardCurrency":
                        titleLocId = "crm.RemovedHCTitle";
                        msg += World.GetLocalization().FormatString("Prog.RemovedGems", quantity);
                        break;
                    case "OtherCurrency":
                        titleLocId = "crm.RemovedOther";
                        msg += World.GetLocalization().FormatString("Prog.RemovedOther", quantity);
                        break;
                }
            }
            
            string title = World.GetLocalization().FormatString(titleLocId);

            // Awaiting Task.Delay(1) makes the method yield once before it finishes.
            await Task.Delay(1);
        }

        /// <summary>
        /// Same text building for an auto-claimed gift. Only PlayerXP rewards get their own title
        /// and amount line, and the caller's message goes through ApplyIdealFont first.
        /// </summary>
        public async Task ShowAutoClaimGiftPopup(PlayerProfileComponent profile, RewardItem rewardItem, string message, CancellationToken ct)
        {
            string titleLocId = "crm.GiftDesc";
            string msg = string.Empty;
            if (message != null)
            {
                msg = World.GetLocalization().ApplyIdealFont(message + "\n");
            }    

            switch (rewardItem.Type)
            {
                case "PlayerXP":
                    titleLocId = "crm.AddedPlayerXPTitle";
                    msg += World.GetLocalization().FormatString("Prog.AddedPlayerXP", rewardItem.Quantity);
                    break;
            }                   

            string title = World.GetLocalization().FormatString(titleLocId);

            await Task.Delay(1);
        }

        /// <summary>
        /// Uses the profile manager's existing profile object for fedId when there is one;
        /// otherwise it requests the profile under the component's CancellationToken.
        /// </summary>
        public async Task<GameObject> GetProfile(string fedId, CancellationToken ct)
        {
            GameObject go = (World.GetProfileManager() as ProfileManagerComponent).GetProfileGameObject(fedId);
            if (go == null)
            {
                go = await GetProfileRequest(fedId, CancellationToken);
            }

            return go;
        }

        public void ResetCurrencyRewardsTimer(PlayerProfileComponent profile)
        {

        }

        protected List<object> GetRewardsObjects(string tableName, PlayerProfileComponent profile)
        {
            List<object> rewards = new List<object>();

            return rewards;
        }

        protected override void OnCreate()
        {
            base.OnCreate();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// UserData has no fields, so loading returns a fresh empty instance for any credential.
        /// </summary>
        protected override UserData LoadUserData(Credential credential)
        {
            UserData userData = new UserData();
            object info = new object();

            return userData;
        }

        /// <summary>
        /// Remote request that opens a session for fedId alone and then loads that player's profile
        /// object. It returns null when the world's profile manager is not a
        /// ProfileManagerComponent.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Client | RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Server, reliability: true)]
        protected async Task<GameObject> GetProfileRequest(string fedId, CancellationToken ct, RemoteSource source=null)
        {
            ProfileManagerComponent profileManager = World.GetProfileManager() as ProfileManagerComponent;
            Session session = await World.GetAuthentication().OpenSessionForUser(fedId, null, null, null, ct);
            // Checking cancellation after the session opens keeps a cancelled request from
            // starting a profile load.
            ct.ThrowIfCancellationRequested();

            if (profileManager != null)
            {
                return await profileManager.LoadPlayerProfile(session, ct);
            }
            return null;
        }

        /// <summary>
        /// Wraps the remote conversion so that any failure becomes a null result, which
        /// ConvertCurrency treats as nothing to do.
        /// </summary>
        private async Task<RequestSpendResult> ConvertCurrencyAsync(int quantity)
        {
            RequestSpendResult result = null;
                try
                {
                    result = await ConvertCurrencyRequest(quantity);
                }
                catch (Exception)
                {
                }
            return result;
        }

        [Remote(RemoteAttribute.Permission.Client, RemoteAttribute.Permission.Server, reliability: true)]
#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously
        private async Task<RequestSpendResult> ConvertCurrencyRequest(int quantity, RemoteSource source=null)
#pragma warning restore CS1998 // Async method lacks 'await' operators and will run synchronously
        {
            // The result starts as c_error, and a quantity of 0 or less keeps it that way.
            RequestSpendResult result = new RequestSpendResult(RequestResultEnum.c_error);
            PlayerProfileComponent profile = World.GetProfileComponent(source);
            CurrenciesComponent currComp = World.GetMetaGame().GetComponent<CurrenciesComponent>();

            // The soft quantity is priced in hard currency for the calling profile. If
            // ConvertSoftToHard gives 12 and the profile holds 5, the result is
            // c_notEnoughCurrency with Cost 7; 12 against 20 is c_noError. No currency is deducted
            // here.
            int hardCost = currComp.ConvertSoftToHard(profile.FedId, quantity);
            if (quantity > 0)
            {
                if (hardCost > (profile.HardCurrency))
                {
                    result.Result = RequestResultEnum.c_notEnoughCurrency;
                    result.Cost = hardCost - profile.HardCurrency;
                    return result;
                }
                else
                {
                    result.Result = RequestResultEnum.c_noError;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the title key, unless it reads "get.&lt;name&gt;". In that case it returns the
        /// variable's value when known, else the bare name, so "get.playerXP" becomes the XP count
        /// as text.
        /// </summary>
        private string GetTitle(TooltipSpecs tooltip, string mercId = null)
        {
            string locId = tooltip.LocId;
            string[] bundle = tooltip.LocId?.Split('.');
            if (bundle != null && bundle.Length > 1 && bundle[0] == "get")
            {
                string value = GetVariableValue(bundle[1], mercId);
                if (!string.IsNullOrEmpty(value))
                {
                    locId = value;
                }
                else
                {
                    locId = bundle[1];
                }
            }

            return locId;
        }

        /// <summary>
        /// Returns the description key, with "get.&lt;name&gt;" replaced by the variable's value
        /// even when that value is null. Parameters are taken in order until the first empty entry
        /// or unresolved variable, and only a non-empty list is passed to FormatString as
        /// arguments. With Parameters ["get.playerXP", "3"] and 250 XP, the arguments are "250" and
        /// "3".
        /// </summary>
        private string GetDescription(TooltipSpecs tooltip, string mercId = null)
        {
            string locId = tooltip.DescLocId;
            string[] bundle = tooltip.DescLocId?.Split('.');
            if (bundle != null && bundle.Length > 1 && bundle[0] == "get")
            {
                locId = GetVariableValue(bundle[1], mercId);
            }

            List<string> paramNames = new List<string>();

            foreach (string param in tooltip.Parameters)
            {
                string parameter = param;
                if (string.IsNullOrEmpty(param))
                {
                    break;
                }

                string[] temp = param.Split('.');
                if (temp.Length > 1 && temp[0] == "get")
                {
                    parameter = GetVariableValue(temp[1], mercId);
                }

                if (string.IsNullOrEmpty(parameter))
                {
                    break;
                }

                paramNames.Add(parameter);
            }

            if (paramNames.Count > 0)
            {
                locId = World.GetLocalization().FormatString(locId, paramNames.ToArray());
            }

            return locId;
        }

        #region -- Variables
        /// <summary>
        /// Looked up on first use and kept; a null lookup is tried again on the next access.
        /// </summary>
        private PlayerProfileComponent _PlayerProfile = null;
        private PlayerProfileComponent PlayerProfile
        {
            get
            {
                if (_PlayerProfile == null)
                {
                    _PlayerProfile = World.GetProfileComponent();
                }
                return _PlayerProfile;
            }
        }

        /// <summary>
        /// playerXP gives the current XP, and playerXPRequired the XP left to the next level: 1000
        /// required and 750 held gives "250". Other names give null.
        /// </summary>
        private string GetVariableValue(string variableName)
        {
            switch (variableName)
            {
                case "playerXP":
                    return PlayerProfile.Xp.ToString();
                case "playerXPRequired":
                    var profile = PlayerProfile;
                    return (profile.NextLevelXpRequired - profile.Xp).ToString();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every name falls through to the plain lookup, so mercId does not affect the value.
        /// </summary>
        private string GetVariableValue(string variableName, string mercId)
        {
            switch (variableName)
            {
                default:
                    return GetVariableValue(variableName);
            }
        }
        #endregion //Variables
    }
}
