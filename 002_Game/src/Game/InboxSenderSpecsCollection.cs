/*
 * Table rows describing inbox senders, loaded into a CaseInsensitiveTable keyed by the Index
 * column. Each row gives a color and a GiftPicture image name.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;

namespace Game
{
    public class InboxSenderSpecs : GenericElement<string>
    {
        [ColumnName("Index")]
        public string Id { get; set; }
        public string Color { get; set; }
        [ColumnName("GiftPicture")]
        public string GiftImage { get; set; }
    }

    public class InboxSenderSpecsCollection : CaseInsensitiveTable<InboxSenderSpecs>
    {
    }
}
