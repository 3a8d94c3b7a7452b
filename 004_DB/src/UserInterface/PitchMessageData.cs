/*
 * Pairs a pitch with its speed for a pitch message.
 */
using DB;

namespace UserInterface
{
    public struct PitchMessageData
    {
        public Pitche		pitch;
        public int			speed;
    }
}
