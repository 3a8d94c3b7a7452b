/*
 * Display states of a minimap base; the explicit values make Ready the default.
 */
namespace UserInterface.BridgeTypes
{
    public enum MiniMapBaseState
    {
        Ready           = 0,
        AITarget        = 1,
        UserTarget      = 2,
        Click           = 3,
        Idle            = 4,
    }
}
