using Ixtarex.Sequences;

namespace DB
{
  /// <summary>
  /// Easy 0, Normal 1, Hard 2; reordering breaks those indexes.
  /// </summary>
  public enum DifficultyLevel { Easy, Normal, Hard, DIFFICULTY_MODE_REALISTIC = Hard } //this also matches the indexes in shared xml
}
