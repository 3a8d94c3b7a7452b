/*
 * Marks a role as Batter (0) or Pitcher (1).
 */
namespace DB
{
  public enum BatterPitcher
  {
    Batter,
    Pitcher,
  }
}
