/*
 * Describes one currency row loaded from a table, plus a case-insensitive table of rows that
 * numbers them in insertion order. Setting Image also fills ImageVect when it is still empty.
 */
using System;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.TableLoader;

namespace Game
{
    public class Currency : GenericElement<string>
    {
        public string Id { get; set; }

        public int OrderId { get; set; }

        public CurrencyType Category { get; set; }

        public string SubCategory { get; set; }

        [ColumnName("LocTag")]
        public string LocId { get; set; }

        [ColumnName("LocTagPlural")]
        public string LocIdPlural { get; set; }

        protected string image = null;
        public string Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                // ImageVect is filled only while it is null, so order matters: a later ImageVect
                // assignment overwrites this fallback, and an earlier one is kept.
                if (ImageVect == null)
                {
                    ImageVect = image;
                }
            }
        }

        [ColumnName("Image.Vectorial")]
        public string ImageVect { get; set; }

        [ColumnName("Image.TopBar")]
        public string ImageTopBar { get; set; }

        [ColumnName("3DModel.HighPoly")]
        public string HighPoly3DModel { get; set; }
        [ColumnName("3DModel.LowPoly")]
        public string LowPoly3DModel { get; set; }

        public Currency()
        {
        }

        public Currency(CurrencyType category, string subcategory = "")
        {
            Category = category;
            SubCategory = subcategory;
            // Id is the category's enum name, which is the same string GetCurrency uses for a
            // CurrencyType lookup.
            Id          = Category.ToString();
        }
    }
    public class Currencies : CaseInsensitiveTable<Currency>
    {
        public override void AddElement(object element)
        {
            Currency currency = element as Currency;
            // Count is read before base.AddElement, so the first row gets OrderId 0, the second 1,
            // and so on.
            currency.OrderId  = this.Table.Count();

            base.AddElement(element);
        }
    }
}
