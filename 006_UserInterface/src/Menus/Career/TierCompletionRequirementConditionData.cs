namespace UserInterface.Menus.Career
{
    public class TierCompletionRequirementConditionData
    {
        /// <summary>The condition's data as a tier completion requirement (null when it is another kind).</summary>
        public static TierCompletionRequirementConditionData Cast(object data)
        {
            return data as TierCompletionRequirementConditionData;
        }

        public int starsRequired { get; set; }

        public DB.Tier.ID tierId { get; set; }
    }
}
