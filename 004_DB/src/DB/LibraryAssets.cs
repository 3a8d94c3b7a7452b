namespace DB
{
    /// <summary>The library's assets the baseball screens name by id (their files are the engine's).</summary>
    public enum ID
    {
        audio_bl_620_congrats_star_player_unlock_library_access_vo = 1
    }

    /// <summary>A sound of the library, by its id.</summary>
    public class Audio
    {
        public ID Id;
    }
}
