using System.Collections.Generic;

namespace UserInterface.Menus.Career
{
    /// <summary>A career rule: its id and the conditions that complete it.</summary>
    public class CareerRule
    {
        public Constants.CareerRuleID id;
        public List<Condition> completionConditions = new List<Condition>();

        public List<Condition> getCompletionConditions()
        {
            return completionConditions;
        }
    }

    /// <summary>A condition of a career rule, of a type, with the data of that type.</summary>
    public class Condition
    {
        public Constants.ConditionType type;
        public object data;
    }
}
