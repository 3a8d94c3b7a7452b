/*
 * Two ways the AI can bat: from swing variance or by random outcome.
 */
namespace DB
{
  public enum AIBattingMode
  {
    UseSwingVariance,
    RandomOutcome,
  }
}
