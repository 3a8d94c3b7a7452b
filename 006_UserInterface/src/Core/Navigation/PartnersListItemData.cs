/*
 * Wraps a list of PartnerCardData in data, which is null until a list is assigned.
 */
using System.Collections.Generic;

namespace UserInterface.Core.Navigation
{
    public class PartnersListItemData
    {
        public List<PartnerCardData> data { get; set; }
    }
}
