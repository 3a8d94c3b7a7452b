using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// What the CRM knows of a player besides what the game reports at a pointcut: named values
    /// that pointcut conditions may test.
    /// </summary>
    public class CrmStandardData
    {
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();
    }
}
