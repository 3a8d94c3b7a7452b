using System.Collections.Generic;

namespace UserInterface.Menus.UserProfile
{
    /// <summary>The options a request carries, by name.</summary>
    public class ContainerOptions : Dictionary<string, object>
    {
    }
}
