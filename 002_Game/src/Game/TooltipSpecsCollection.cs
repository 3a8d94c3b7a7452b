/*
 * Loads tooltip rows whose ID, Title and Description columns map to Id, LocId and DescLocId. It
 * then collects the numbered Parameter.N columns into each tooltip's Parameters list, which
 * descriptions later use in order as format arguments.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Database;
using Ixtarex.Engine.TableLoader;
using System.Collections.Generic;

namespace Game
{
    public class TooltipSpecs : GenericElement<string>
    {
        [ColumnName("ID")]
        public string Id { get; set; }
        [ColumnName("Title")]
        public string LocId { get; set; }
        [ColumnName("Description")]
        public string DescLocId { get; set; }
        public List<string> Parameters { get; set; } = new List<string>();
    }

    public class TooltipSpecsCollection : CaseInsensitiveTable<TooltipSpecs>
    {
        protected override void FillDataWithTableImpl(Table table)
        {
            base.FillDataWithTableImpl(table);

            int cId = table.GetFieldIndex("ID");

            foreach (object[] row in table.Rows)
            {
                string id = row[cId].ToString();
                TooltipSpecs tooltip = this[id];

                // Columns are probed as Parameter.1, Parameter.2 and so on until one is absent, so
                // a gap in the numbering hides all later columns. Null or empty cells are skipped
                // without stopping, so the values "a", "", "b" give [a, b].
                int paramIndex = 1;
                bool done = false;
                while (!done)
                {
                    int columnIndex = table.GetFieldIndex("Parameter." + paramIndex);
                    if (columnIndex < 0)
                    {
                        done = true;
                    }
                    else
                    {
                        if (row[columnIndex] != null)
                        {
                            string param = row[columnIndex].ToString();
                            if (!string.IsNullOrEmpty(param))
                            {
                                tooltip.Parameters.Add(param);
                            }
                        }
                        paramIndex++;
                    }
                }
            }
        }
    }
}
