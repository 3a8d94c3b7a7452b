/*
 * Formats a rank number for display: positive ranks get a leading "#", and zero or negative ranks
 * show "-".
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Wrappers;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.HRGameOver
{
    public partial class RankingItem : MovieClip
    {
        public Textfield txtRank;
        
        public RankingItem() : base()
        { }


        public void SetRank(long amount)
        {
            // For example, 12 becomes "#12", and 0 or -3 becomes "-".
            txtRank.soloText = amount <= 0 ? "-" : "#" + amount;
        }
    }
}
