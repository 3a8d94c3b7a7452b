/*
 * A request built from a session key object and ContainerOptions.
 */
namespace UserInterface.Menus.UserProfile
{
    public class RetrieveUserProfileAsyncRequest
    {
        public RetrieveUserProfileAsyncRequest(object sessionKey, ContainerOptions containerOptions)
        {
        }
    }
}
