/*
 * Adds two SetData overloads, taking one or two untyped values and returning an object, plus Maxed
 * and isActiveAndEnabled flags, both false until set.
 */
namespace UserInterface.HUD.Batting
{
    partial class HudAthleteInfoCounter
    {
        public object SetData(object value0)
        {
            return default;
        }

        public object SetData(object value0, object value1)
        {
            return default;
        }

        public bool Maxed { get; set; }

        public bool isActiveAndEnabled { get; set; }
    }
}
