/*
 * Serves store equipment from one flat Elements list. Each category has an id lookup, a
 * bool-and-out lookup and a list getter, and each of them passes a fixed AthleteCustomizationTypes
 * value to the private List and Get helpers. Lookups scan the whole list on every call and match
 * on both type and id, so an id held under another category is not returned. Athlete characters
 * are kept separately in a dictionary keyed by athlete id.
 */
using DB;
using System.Collections.Generic;

namespace UserInterface.Menus.Customization
{
    /// <summary>The equipment elements the store has, by category, and the athletes' characters.</summary>
    public class StoreManager
    {
        /// <summary>
        /// Callers fill this list; the getter prevents replacing it but not changing its contents.
        /// </summary>
        public List<AthleteCustomizationElement> Elements { get; } = new List<AthleteCustomizationElement>();

        private List<AthleteCustomizationElement> List(AthleteCustomizationTypes type)
        {
            // FindAll builds a new list on each call, so changes to the result do not touch
            // Elements. When nothing matches, the result is an empty list, never null.
            return Elements.FindAll(element => element.m_customizationType == type);
        }

        private AthleteCustomizationElement Get(AthleteCustomizationTypes type, AthleteCustomizationElement.ID id)
        {
            // Find returns the first match in list order, or null when there is none. If two
            // entries share both type and id, the later one is never reached.
            return Elements.Find(element => element.m_customizationType == type && element.m_id == id);
        }

        /// <summary>The characters (names) of the athletes, by athlete.</summary>
        public Dictionary<Athlete.ID, Character> Characters { get; } = new Dictionary<Athlete.ID, Character>();

        /// <summary>The athlete's character; one not held has empty names.</summary>
        public StoreManager.Character GetCharacter(Athlete.ID id)
        {
            Character character;
            // The fallback for a missing athlete is a new Character on each call and is never
            // stored, so setting its names leaves Characters unchanged.
            return Characters.TryGetValue(id, out character) ? character : new Character { FirstName = "", LastName = "" };
        }

        public class Character
        {
            public string FirstName { get; set; }

            public string LastName { get; set; }
        }

        public AthleteCustomizationElement GetBat(AthleteCustomizationElement.ID elementId)
        {
            // Returns null when no bat has that id.
            return Get(AthleteCustomizationTypes.Bats, elementId);
        }

        /// <summary>
        /// Runs the same search as the other GetBat. The bool is true exactly when the element is
        /// non-null; for example, an id held only as a glove gives false and null.
        /// </summary>
        public bool GetBat(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            element = Get(AthleteCustomizationTypes.Bats, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetBatsList()
        {
            // Bats come back in the order they appear in Elements.
            return List(AthleteCustomizationTypes.Bats);
        }

        public AthleteCustomizationElement GetEyeBlack(AthleteCustomizationElement.ID elementId)
        {
            return Get(AthleteCustomizationTypes.EyeBlack, elementId);
        }

        public bool GetEyeBlack(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            element = Get(AthleteCustomizationTypes.EyeBlack, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetEyeBlackList()
        {
            return List(AthleteCustomizationTypes.EyeBlack);
        }

        public AthleteCustomizationElement GetGlove(AthleteCustomizationElement.ID elementId)
        {
            // Gloves and Mitts are separate categories, so an id held only as a mitt is not found
            // here.
            return Get(AthleteCustomizationTypes.Gloves, elementId);
        }

        public bool GetGlove(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            element = Get(AthleteCustomizationTypes.Gloves, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetGloveList()
        {
            return List(AthleteCustomizationTypes.Gloves);
        }

        public AthleteCustomizationElement GetHelmet(AthleteCustomizationElement.ID elementId)
        {
            return Get(AthleteCustomizationTypes.Helmets, elementId);
        }

        public bool GetHelmet(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            element = Get(AthleteCustomizationTypes.Helmets, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetHelmetsList()
        {
            return List(AthleteCustomizationTypes.Helmets);
        }

        public AthleteCustomizationElement GetMitt(AthleteCustomizationElement.ID elementId)
        {
            // Searches only the Mitts category, apart from the glove lookups.
            return Get(AthleteCustomizationTypes.Mitts, elementId);
        }

        public bool GetMitt(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            element = Get(AthleteCustomizationTypes.Mitts, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetMittsList()
        {
            return List(AthleteCustomizationTypes.Mitts);
        }

        public AthleteCustomizationElement GetPants(AthleteCustomizationElement.ID elementId)
        {
            return Get(AthleteCustomizationTypes.Pants, elementId);
        }

        public bool GetPants(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            // As with every bool-and-out pair here, the element is written even on failure, set to
            // null.
            element = Get(AthleteCustomizationTypes.Pants, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetPantsList()
        {
            return List(AthleteCustomizationTypes.Pants);
        }

        public AthleteCustomizationElement GetShoe(AthleteCustomizationElement.ID elementId)
        {
            return Get(AthleteCustomizationTypes.Shoes, elementId);
        }

        public bool GetShoe(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            element = Get(AthleteCustomizationTypes.Shoes, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetShoesList()
        {
            return List(AthleteCustomizationTypes.Shoes);
        }

        public AthleteCustomizationElement GetSleeve(AthleteCustomizationElement.ID elementId)
        {
            return Get(AthleteCustomizationTypes.Sleeves, elementId);
        }

        public bool GetSleeve(AthleteCustomizationElement.ID id, out AthleteCustomizationElement element)
        {
            // Sleeves follow the same pattern: null on a miss, and a fresh filtered list from
            // GetSleevesList.
            element = Get(AthleteCustomizationTypes.Sleeves, id);
            return element != null;
        }

        public List<AthleteCustomizationElement> GetSleevesList()
        {
            return List(AthleteCustomizationTypes.Sleeves);
        }
    }
}
