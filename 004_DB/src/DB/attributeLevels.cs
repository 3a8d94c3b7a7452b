namespace DB
{public enum AttributeLevels//not used anymore, but still in game table
  {
    /// <summary>
    /// None is 0, the value an unassigned field of this type holds.
    /// </summary>
    None,
    Low,
    Medium,
    High
  }
}
