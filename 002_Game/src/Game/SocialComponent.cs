using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// A player's social side, on the CRM object.
    /// </summary>
    [Component("Online/Social", false)]
    public class SocialComponent : UserComponentBase
    {
    }
}
