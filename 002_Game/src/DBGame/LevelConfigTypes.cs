/*
 * Keys LevelConfig rows in Database.Find; BaseSetting is its only value.
 */
namespace DBGame
{
    public enum LevelConfigTypes
    {
        BaseSetting,
    }
}
