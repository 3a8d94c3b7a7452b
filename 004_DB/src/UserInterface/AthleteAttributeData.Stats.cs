using Game;
using Game.Base.Components.UserInterface.BridgeTypes;
using Ixtarex.Engine;

namespace UserInterface
{
    // The names the team stats info and the athlete info panel (006 Menus/TeamStats, Customization) read an attribute under.
    public partial struct AthleteAttributeData
    {
        /// <summary>The attribute's screen name (none when the attribute has no names registered).</summary>
        public LocId nameLocID
        {
            get
            {
                AthleteStatLocIds ids;
                return AthleteStats.LocIdsDictionary != null && AthleteStats.LocIdsDictionary.TryGetValue(type, out ids) ? ids.ScreenName : null;
            }
        }
        public int maxValue { get { return maxStars; } }
        public int attribute { get { return (int)type; } }
        /// <summary>The attribute's value, as the athlete info panel adds them up.</summary>
        public float Value { get { return this.value; } }
    }
}
