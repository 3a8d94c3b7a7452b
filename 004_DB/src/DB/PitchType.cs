namespace DB
{
    /// <summary>
    /// The kind of pitch a match is set up on (the match setup's status; the settings menu's tutorial match is set
    /// up on the curator's pitch).
    /// </summary>
    public enum PitchType
    {
        PITCH_CURATOR
    }
}
