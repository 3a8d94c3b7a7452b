/*
 * Reaches DailyRewardCountDown through two eagerly created levels,
 * UI_MGR.m_instance.m_workOffPlayer, so that chain is non-null unless reassigned. The countdown
 * itself starts at 0.
 */
namespace UserInterface.Menus.Quest
{
    public class UI_MGR
    {
        public static UI_MGR.M_instanceType m_instance { get; set; } = new UI_MGR.M_instanceType();

        public class M_instanceType
        {
            public UI_MGR.M_instanceType.M_workOffPlayerData m_workOffPlayer { get; set; } = new UI_MGR.M_instanceType.M_workOffPlayerData();

            public class M_workOffPlayerData
            {
                public int DailyRewardCountDown { get; set; }
            }
        }
    }
}
