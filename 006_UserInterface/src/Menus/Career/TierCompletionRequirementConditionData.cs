namespace UserInterface.Menus.Career
{
    public class TierCompletionRequirementConditionData
    {
        public static TierCompletionRequirementConditionData Cast(object data)
        {
            return default;
        }

        public int starsRequired { get; set; }

        public object tierId { get; set; }
    }
}
