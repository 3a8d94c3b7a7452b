/*
 * Request result codes: success is 1, generic error is 0, and specific failures use 10 and 12.
 */
namespace Game
{
    public enum RequestResultEnum
    {
        c_noError = 1,
        c_error = 0,

        c_notEnoughCurrency  = 10,
        c_noReward          = 12,
    }
}
