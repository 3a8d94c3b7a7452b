namespace DBGame
{
    /// <summary>The single settings row m_globalJumpPad of the database.</summary>
    public class GlobalJumpPad
    {
        public VFX.ID m_vFX;
    }
}
