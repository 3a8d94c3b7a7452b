using System.Collections.Generic;

namespace UserInterface.Menus.Career
{
    public class CareerRule
    {
        public List<object> getCompletionConditions()
        {
            return default;
        }
    }
}
