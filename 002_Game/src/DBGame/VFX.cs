namespace DBGame
{
    /// <summary>A visual effect: the template file spawned for it and how many are pooled ahead.</summary>
    public class VFX
    {
        /// <summary>The row's index in m_vFXs; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public uint m_preallocateAmount;
    }
}
