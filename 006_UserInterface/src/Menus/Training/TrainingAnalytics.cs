/*
 * Turns training events into single log lines. TrainingAnalytics, AnalyticsCaster and
 * PopupSubjAnalytics all go through Analytics.Log, which writes the kind, a colon and the values
 * joined by spaces to the engine's debug log. CrystalReward describes a spend and supplies its
 * whole line through ToString, and PopupSub builds popup subject strings.
 */
using System.Collections.Generic;
using System.Linq;

namespace UserInterface.Menus.Training
{
    /// <summary>The training menu's analytics: what was trained or spent, for which athlete, written to the log.</summary>
    public class TrainingAnalytics
    {
        public void Training(string athlete, string what)
        {
            Analytics.Log("Training", athlete, what);
        }

        /// <summary>
        /// points is logged last: TrainingDetail("Ace", 3, "Power") writes "Training: Ace Power 3".
        /// </summary>
        public void TrainingDetail(string athlete, int points, string what)
        {
            Analytics.Log("Training", athlete, what, points);
        }
    }

    public static class Analytics
    {
        /// <summary>What a spend of crystals bought.</summary>
        public enum Action
        {
            UpgradeStar,
            Evolution
        }

        /// <summary>
        /// Each value becomes text through its own ToString, so a CrystalReward passed alone logs
        /// as "Transaction: " followed by its ToString result.
        /// </summary>
        internal static void Log(string kind, params object[] values)
        {
            global::Ixtarex.Engine.Debug.Log(kind + ": " + string.Join(" ", values));
        }
    }

    /// <summary>A spend of crystals: what it bought, how many, where, and more properties.</summary>
    public class CrystalReward
    {
        public string Item { get; set; }
        public Analytics.Action Action { get; set; }
        public int Amount { get; set; }
        public string Where { get; set; }
        public string What { get; set; }
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Copies each entry, with a repeated key taking the later value, and returns this so the
        /// call can chain onto a new CrystalReward; a null argument throws at the foreach.
        /// </summary>
        public CrystalReward WithProperties(Dictionary<string, object> properties)
        {
            foreach (KeyValuePair<string, object> property in properties)
                Properties[property.Key] = property.Value;
            return this;
        }

        public override string ToString()
        {
            // Fixed fields come first, then properties as key=value: Action Evolution, Amount 50,
            // Item "gem", Where "Menu", What "star" and Properties {tier: 2} give "Evolution 50
            // gem Menu star tier=2". Property order follows the dictionary's enumeration.
            return string.Join(" ", new object[] { Action, Amount, Item, Where, What }.Concat(Properties.Select(p => p.Key + "=" + p.Value)));
        }
    }

    public static class AnalyticsCaster
    {
        public static void LogTransaction(CrystalReward reward)
        {
            Analytics.Log("Transaction", reward);
        }
    }

    /// <summary>Where the player came to a popup's subject from.</summary>
    public class PopupSubjAnalytics
    {
        public static PopupSubjAnalytics Safe { get; } = new PopupSubjAnalytics();

        public enum Via
        {
            Menu
        }

        public void ArrivedAt(Via via, string subject)
        {
            Analytics.Log("ArrivedAt", via, subject);
        }
    }

    public static class PopupSub
    {
        /// <summary>The subjects of the training popups.</summary>
        public static class JwPopupSubject
        {
            /// <summary>
            /// AthletePerk("Ace") gives "AthletePerk Ace".
            /// </summary>
            public static string AthletePerk(string athlete)
            {
                return "AthletePerk " + athlete;
            }

            public static string AthleteEvolve(DB.Athlete.ID athlete, string to)
            {
                return "AthleteEvolve " + athlete + " " + to;
            }
        }
    }

    public static class TrainingExtensions
    {
        /// <summary>The values separated by commas.</summary>
        public static string ToCsv(this IEnumerable<string> values)
        {
            // Values are joined as they are, with no quoting; an empty sequence gives an empty
            // string.
            return string.Join(",", values);
        }
    }
}
