using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.TeamStats
{
    /// <summary>A team's big logo: the clip shows the club's logo frame.</summary>
    public class TeamLogoBig : MovieClip
    {
        public void SetData(DB.Club club)
        {
            gotoAndStop(club.m_logoFrame);
        }
    }
}
