namespace Game
{
    /// <summary>The state of the innings that other managers consult.</summary>
    public class InningsManager
    {
        /// <summary>The system, not the player, is acting; menu events wait until it hands control back.</summary>
        public bool IsSystemAction { get; set; }
    }
}
