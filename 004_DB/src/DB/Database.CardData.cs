using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;

namespace DB
{
    /// <summary>
    /// What the saved athlete cards (Game.AthleteCardData) read from the database: rows by their name, all ids of a
    /// table, a row that matches, and the card tables (evolution steps, club card configurations, gear of each type).
    /// </summary>
    public partial class Database
    {
        /// <summary>The id of a row of a table that holds several kinds (evolution steps, gear of each type).</summary>
        public enum ID { }

        public List<PassiveStepAthleteAttributeUpgrade> m_passiveStepAthleteAttributeUpgrades = new List<PassiveStepAthleteAttributeUpgrade>();
        public List<Club.CardConfigurationDefinitions> m_cardConfigurationDefinitions = new List<Club.CardConfigurationDefinitions>();
        public List<Helmet> m_helmets = new List<Helmet>();
        public List<EyeBlack> m_eyeBlacks = new List<EyeBlack>();
        public List<Sleeves> m_sleeves = new List<Sleeves>();
        public List<BaseballGlove> m_baseballGloves = new List<BaseballGlove>();
        public List<LeatherMitt> m_leatherMitts = new List<LeatherMitt>();
        public List<Bat> m_bats = new List<Bat>();
        public List<Pants> m_pants = new List<Pants>();
        public List<Footwear> m_footwear = new List<Footwear>();

        /// <summary>The name of the row with the id (its m_name), or null when no table holds it.</summary>
        public string GetString(Enum id)
        {
            object row = RowOf(id.GetType().DeclaringType, r => Equals(Field(r, "m_id"), id));
            return row == null ? null : Convert.ToString(Field(row, "m_name"));
        }

        /// <summary>The id of the first row, in any table, whose m_name is the name; when none is, a value that becomes
        /// InvalidID of the id type it is assigned to.</summary>
        public dynamic FindID(string name)
        {
            foreach (FieldInfo table in GetType().GetFields())
            {
                IList rows = table.GetValue(this) as IList;
                if (rows == null || !table.FieldType.IsGenericType)
                    continue;
                foreach (object row in rows)
                {
                    if (row != null && Convert.ToString(Field(row, "m_name")) == name)
                        return Field(row, "m_id");
                }
            }
            return new NoRowID();
        }

        private sealed class NoRowID : DynamicObject
        {
            public override bool TryConvert(ConvertBinder binder, out object result)
            {
                result = Enum.ToObject(binder.Type, InvalidID);
                return true;
            }
        }

        /// <summary>The ids of the rows of the table whose id type is T.</summary>
        public IEnumerable<T> GetAll<T>() where T : Enum
        {
            foreach (object row in Rows(typeof(T).DeclaringType))
                yield return (T)Field(row, "m_id");
        }

        /// <summary>The first row of type T that matches, or null.</summary>
        public T Find<T>(Predicate<T> match) where T : class
        {
            return (T)RowOf(typeof(T), r => match((T)r));
        }

        private object RowOf(Type rowType, Predicate<object> match)
        {
            foreach (object row in Rows(rowType))
            {
                if (match(row))
                    return row;
            }
            return null;
        }

        private IEnumerable Rows(Type rowType)
        {
            if (rowType == null)
                return Array.Empty<object>();
            Type listType = typeof(List<>).MakeGenericType(rowType);
            FieldInfo table = Array.Find(GetType().GetFields(), f => f.FieldType == listType);
            return (IEnumerable)table?.GetValue(this) ?? Array.Empty<object>();
        }

        private static object Field(object row, string name)
        {
            return row.GetType().GetField(name)?.GetValue(row);
        }
    }

    /// <summary>An evolution step: the attribute whose star bonus a card gains, and by how much.</summary>
    public class PassiveStepAthleteAttributeUpgrade
    {
        public Database.ID m_id;
        public string m_name;
        public Game.AthleteAttributeType m_AthleteAttribute;
        public int m_Increase;
    }

    /// <summary>Gear rows of each type: the perk tab (batting, pitching, ...) each belongs to.</summary>
    public class Helmet { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class EyeBlack { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class Sleeves { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class BaseballGlove { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class LeatherMitt { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class Bat { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class Pants { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public class Footwear { public Database.ID m_id; public string m_name; public PerkTab m_Tab; }

    public partial class Club
    {
        /// <summary>A club's card configuration: the gear its athletes' cards start with.</summary>
        public class CardConfigurationDefinitions
        {
            public Club.ID m_Club;
            public DefaultCustomizationList m_DefaultCustomizations = new DefaultCustomizationList();

            public class Customization
            {
                public AthleteCustomizationElement.ID m_AthleteCustomizationElement;
            }

            public class DefaultCustomizationList
            {
                public List<Customization> m_Customizations = new List<Customization>();

                public IEnumerable<Customization> GetCustomizations()
                {
                    return m_Customizations;
                }
            }
        }
    }
}
