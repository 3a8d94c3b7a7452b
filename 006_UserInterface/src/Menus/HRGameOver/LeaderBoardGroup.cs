using Game;

namespace UserInterface.Menus.HRGameOver
{
    public class LeaderBoardGroup
    {
        public void UpdateValues(BBRPlayerProfileData gameData, object value1)
        {
        }
    }
}
