/*
 * Holds compensation amounts per rarity in a case-insensitive table; each row's Id is its Rarity.
 */
using Ixtarex.Engine.TableLoader;

namespace Game
{
    public class ConversionPortraitData : GenericElement<string>
    {
        public string Id { get => Rarity; }

        public string Rarity { get; set; }

        public int CompensationAmount { get; set; }
    }

    public class ConversionPortraitDataCollection : CaseInsensitiveTable<ConversionPortraitData>
    {
    }
}
