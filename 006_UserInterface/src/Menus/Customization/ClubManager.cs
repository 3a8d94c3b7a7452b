using System;

namespace UserInterface.Menus.Customization
{
    public class ClubManager
    {
        public object ClubToSlotType(object club)
        {
            return default;
        }

        public void GetClubFromAthlete(object id, out object value1)
        {
            value1 = default;
        }

        public bool GetClubFromUniform(object elementId, out object value1)
        {
            value1 = default;
            return default;
        }

        public object GetClubUniforms(object iD)
        {
            return default;
        }

        public object ClubTwoUniforms { get; set; }

        public object ClubUniforms { get; set; }

        public ClubManager.ClubsData Clubs { get; set; }

        public class ClubsData
        {
            public object Select(Action value0)
            {
                return default;
            }
        }
    }
}
