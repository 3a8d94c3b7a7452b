using System.Collections.Generic;
using System.Linq;
using DB;

namespace UserInterface.DataCache
{
    /// <summary>The tips of the game's database as the tips screens ask for them: one by its id, and the ids of
    /// all (ordered: by their place in the tips grid).</summary>
    public static class ContentStore
    {
        private static IEnumerable<Tip> Tips
        {
            get { return Database.Instance?.m_tips ?? Enumerable.Empty<Tip>(); }
        }

        /// <summary>The tip of that id (null: none).</summary>
        public static Tip GetTipById(int id)
        {
            return Tips.FirstOrDefault(t => (int)t.m_id == id);
        }

        public static List<Tip.ID> TipIDs(bool ordered)
        {
            IEnumerable<Tip> tips = ordered ? Tips.OrderBy(t => t.order) : Tips;
            return tips.Select(t => t.m_id).ToList();
        }
    }
}
