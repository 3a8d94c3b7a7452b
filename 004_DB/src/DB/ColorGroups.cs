namespace DB
{
  /// <summary>
  /// Values are explicit and 5 is unassigned; reusing 5 or renumbering would remap colour groups
  /// the tables already refer to by number.
  /// </summary>
  public enum ColorGroups
  {
    // NOTE! Always keep this value as first option in color tables so that first option is always none.
    None = 0,
    BlackGroup = 1,
    BlueGroup = 2,
    GrayGroup = 3,
    GreenGroup = 4,
    OrangeGroup = 6, // 5 is a group that has been removed accidentally
    PurpleGroup = 7,
    RedGroup = 8,
    WhiteGroup = 9,
    YellowGroup = 10,
    CrowdSkinGroup = 11,
    CrowdHatGroup = 12,
    CrowdShirtGroup = 13,
    CrowdPantsGroup = 14,
    CrowdHatHomeGroup = 15,
    CrowdHatAwayGroup = 16,
    CrowdShirtHomeGroup = 17,
    CrowdShirtAwayGroup = 18,
    Club001Group = 19,
    Club002Group = 20,
    Club003Group = 21,
    Club004Group = 22,
    Club005Group = 23,
    Club006Group = 24,
    Club007Group = 25,
    Club008Group = 26,
    FacePaintGroup = 27,
    HairGroup = 28,
    /// <summary>
    /// Club009Group takes 29 after HairGroup, not 27 after Club008Group, so club groups are not one
    /// contiguous range.
    /// </summary>
    Club009Group = 29,
  }
}
