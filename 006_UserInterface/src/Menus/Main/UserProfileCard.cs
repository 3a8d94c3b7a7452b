/*
 * Requests profile card data statically and declares a static event that carries
 * UserProfileCardData.
 */
using System;

namespace UserInterface.Menus.Main
{
    public class UserProfileCard
    {
        public static event Action<UserProfileCardData> DataRetrieved;

        public static void RetrieveUserProfileCardData()
        {
        }
    }
}
