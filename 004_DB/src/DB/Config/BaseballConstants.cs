namespace DB.Config
{
    /// <summary>Defaults of the baseball game play that the data does not set.</summary>
    public static class BaseballConstants
    {
        /// <summary>A pitch's spin until its definition gives one: none.</summary>
        public const float DEFAULT_NUM_ROTATIONS_PER_SECOND = 0f;
    }
}
