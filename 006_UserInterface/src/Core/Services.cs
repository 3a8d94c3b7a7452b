/*
 * Reaches profile requests through a static chain: Services.Communications, then its
 * AsyncRequestService, then HandleAsyncRequest with a RetrieveUserProfileAsyncRequest. Neither
 * link has an initialiser. Both must be assigned before the call, or reaching through them throws
 * NullReferenceException.
 */
using UserInterface.Menus.UserProfile;

namespace UserInterface.Core
{
    public class Services
    {
        public static Services.CommunicationsType Communications { get; set; }

        public class CommunicationsType
        {
            public Services.CommunicationsType.AsyncRequestServiceData AsyncRequestService { get; set; }

            public class AsyncRequestServiceData
            {
                public void HandleAsyncRequest(RetrieveUserProfileAsyncRequest retrieveUserProfileAsyncRequest)
                {
                }
            }
        }
    }
}
