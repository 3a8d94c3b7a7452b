using System.Collections.Generic;

namespace DB
{
	/// <summary>What the baseball credits grid (006 AboutPane) shows of a credit: the text ids of the
	/// organisation's title, of the job title and of each name credited.</summary>
	public partial class Credit
	{
		public int OrganizationTitleId;
		public int JobTitleId;
		public List<int> ListOfCreditIds = new List<int>();
	}
}
