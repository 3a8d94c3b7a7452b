namespace DB
{
    /// <summary>The names the goal manager reads an element under, and what the player has of it.</summary>
    public partial class AthleteCustomizationElement
    {
        public string Name { get { return m_name; } }

        public AthleteCustomizationTypes Type { get { return m_customizationType; } }

        /// <summary>How many of the element are unlocked (a goal reward: how many it gives).</summary>
        public int AmountUnlocked;

        /// <summary>Whether the element comes in a store pack (premium) rather than as a reward.</summary>
        public bool InPack;
    }
}
