/*
 * Game modes; NONE follows BallisticBashRoyal and so takes value 5.
 */
namespace DB
{
  public enum GameMode
  {
    Career = 0,
    Arcade = 1,
    HomeRunDerby = 2,
    Customize = 3,
    BallisticBashRoyal = 4,
    NONE,
  }
}
