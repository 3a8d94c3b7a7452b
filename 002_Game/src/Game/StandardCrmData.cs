/*
 * Turns a player's CRM JSON into typed objects: Data reads the top-level sections, each pointcut
 * becomes a location with its action entries, and each entry pairs an action with a ConditionSet
 * built from the same JSON object. Missing or wrongly typed sections become empty collections, so
 * none of the lists is ever null. To decide whether an action applies, the caller passes the
 * reported values by name to ConditionSet.IsMet, which requires every Condition to hold.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Game;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform.StandardCrm
{
    /// <summary>
    /// A player's CRM configuration as the configuration service gives it: the game parameters,
    /// the news feed, the pointcuts (actions the CRM takes when the game reports something) and
    /// the rest as it came (Raw).
    /// </summary>
    public class Data
    {
        public Data(JObject raw)
        {
            // A null input is replaced by an empty object, so Raw is never null and every lookup
            // below reads a missing key as null instead of throwing.
            Raw = raw ?? new JObject();
            // Kept as whatever token the service sent; only a missing key becomes an empty object.
            RawGameParameters = Raw["game_parameters"] ?? new JObject();
            // The as-cast makes a missing or non-array newsfeed an empty list; each missing text
            // field stays null, and an item without a date gets the UTC time of parsing.
            NewsFeed = new NewsFeedData
            {
                Items = (Raw["newsfeed"] as JArray ?? new JArray()).Select(x => new NewsFeedItem
                {
                    Id = (string)x["id"],
                    Title = (string)x["title"],
                    Body = (string)x["body"],
                    AssetName = (string)x["asset"],
                    RedirectLink = (string)x["link"],
                    YouTubeLink = (string)x["youtube"],
                    CreationDate = (DateTime?)x["date"] ?? DateTime.UtcNow,
                }).ToList(),
            };
            // Each array element is parsed by Pointcut; a missing or non-array section gives no
            // pointcuts.
            Pointcuts = (Raw["pointcuts"] as JArray ?? new JArray()).Select(x => new Pointcut(x)).ToList();
        }

        public JObject Raw { get; }

        public JToken RawGameParameters { get; }

        public NewsFeedData NewsFeed { get; }

        public List<Pointcut> Pointcuts { get; }
    }

    public class NewsFeedData
    {
        public List<NewsFeedItem> Items { get; set; }
    }

    /// <summary>Where the game reports something ("level_up", "item_used", ...) and what the CRM does then.</summary>
    public class Pointcut
    {
        public Pointcut(JToken token)
        {
            Location = (string)token["location"];
            // A missing location stays null; actions follow the same empty-on-missing rule as the
            // sections above.
            Actions = (token["actions"] as JArray ?? new JArray()).Select(x => new PointcutActionEntry(x)).ToList();
        }

        public string Location { get; }

        public List<PointcutActionEntry> Actions { get; }
    }

    /// <summary>An action of a pointcut and the condition on the reported values under which it is taken.</summary>
    public class PointcutActionEntry
    {
        public PointcutActionEntry(JToken token)
        {
            // The action and its conditions are read from the same JSON object, so one entry holds
            // both the action's fields and a conditions array.
            Action = new PointcutAction(token);
            Condition = new ConditionSet(token["conditions"] as JArray ?? new JArray());
        }

        public PointcutAction Action { get; }

        public ConditionSet Condition { get; }
    }

    public class PointcutAction
    {
        public PointcutAction(JToken token)
        {
            Id = (string)token["id"];
            // A missing type becomes an empty string and a missing quantity 0, so callers can
            // compare and add without null checks; Id, Item and Description stay null when absent.
            Type = (string)token["type"] ?? "";
            Item = (string)token["item"];
            Quantity = (int?)token["quantity"] ?? 0;
            Description = (string)token["description"];
            // Each reward entry also defaults its quantity to 0.
            Items = (token["items"] as JArray ?? new JArray()).Select(x => new global::Game.Reward { Item = (string)x["item"], Quantity = (int?)x["quantity"] ?? 0 }).ToList();
        }

        public string Id { get; }
        public string Type { get; }
        public string Item { get; }
        public int Quantity { get; }
        public string Description { get; }
        public List<global::Game.Reward> Items { get; }
    }

    public class ConditionSet
    {
        public ConditionSet(JArray conditions)
        {
            // A condition with no op tests equality; lvalue and rvalue stay null when absent.
            Conditions = conditions.Select(x => new Condition((string)x["lvalue"], (string)x["op"] ?? "==", (string)x["rvalue"])).ToList();
        }

        public List<Condition> Conditions { get; }

        /// <summary>True when every condition holds for the values (a value missing fails its condition).</summary>
        public bool IsMet(IReadOnlyDictionary<string, string> values)
        {
            // With no conditions, All returns true, so an entry without conditions is always met.
            return Conditions.All(x => values.TryGetValue(x.LValueName, out var value) && x.IsMet(value));
        }
    }

    public class Condition
    {
        public Condition(string lvalue, string op, string rvalue)
        {
            LValueName = lvalue;
            Operator = op;
            RValueStr = rvalue;
        }

        public string LValueName { get; }
        public string Operator { get; }
        public string RValueStr { get; }

        /// <summary>Numbers are compared as numbers, other values as text.</summary>
        public bool IsMet(string value)
        {
            int compared;
            // Both sides must parse as invariant-culture numbers to compare numerically: "10"
            // against "9" gives 10 > 9, while as text "10" sorts before "9" because '1' comes
            // before '9'.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double l)
                && double.TryParse(RValueStr, NumberStyles.Float, CultureInfo.InvariantCulture, out double r))
                compared = l.CompareTo(r);
            else
                compared = string.CompareOrdinal(value, RValueStr);
            switch (Operator)
            {
                case "!=": return compared != 0;
                case "<": return compared < 0;
                case "<=": return compared <= 0;
                case ">": return compared > 0;
                case ">=": return compared >= 0;
                // An op that this switch does not know falls to equality, just as "==" does.
                default: return compared == 0;
            }
        }
    }
}
