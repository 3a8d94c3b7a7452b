/*
 * Table of achievement specs that can hand its rows out as base-type completion specs.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine.TableLoader;

namespace Game {
	public class AchievementsSpecsCollection : CaseInsensitiveTable<AchievementSpecs> {

		public List<CompletionSpecs> ToCompletionSpecsList() {
			// Each call builds a new list from Table's values, upcast to CompletionSpecs.
			return Table.Values.ToList<CompletionSpecs>();
		}
	}
}
