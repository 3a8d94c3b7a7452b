namespace DB
{
  /// <summary>
  /// Standard is 0, so an unset shake type reads as Standard.
  /// </summary>
  public enum CameraShakeTypes
  {
    // For normal pitches and balls.
    Standard,

    // For homeruns and maybe other intense actions.
    Intense,
  }
}
