/*
 * Names four touch phases, valued 0 to 3 in declared order, from TOUCH_BEGIN to TOUCH_MOVE.
 */
namespace UserInterface.Events.ControlEvents
{
    public enum TouchEvents
    {
        TOUCH_BEGIN,
        TOUCH_END,
        TOUCH_END_OUTSIDE,
        TOUCH_MOVE,
    }
}
