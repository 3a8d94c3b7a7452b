using DB;
using UserInterface.Core.Navigation;

namespace UserInterface.Core
{
    /// <summary>The player's career team: its athletes and the club whose uniform it wears.</summary>
    public class Team : GameManager.TeamData
    {
        public Club.ID UniformClub { get; private set; }

        public void SetUniform(Club.ID clubId)
        {
            UniformClub = clubId;
        }
    }
}
