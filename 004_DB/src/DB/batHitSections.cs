namespace DB
{
  /// <summary>
  /// Declared in descending order, but the explicit values, not the order, fix each number.
  /// </summary>
  public enum BatHitSections
  {
    Tip = 5,
    RegularOutside = 4,
    Sweetspot = 3,
    RegularInside = 2,
    Handle = 1,
    None = 0,
    Good = 6,
  }
}
