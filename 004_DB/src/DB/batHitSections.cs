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
    // The home-run HUD's hit results (HUD/HUDHRMenu picks the hit message by them)
    BASELINE = 7,
    POWER = 8,
    PERFECT = 9,
    END_NATURAL = 10,
    END_SMASH = 11,
    END_ZORDAN = 12,
    END_POWER = 13,
  }
}
