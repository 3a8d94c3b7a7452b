/*
 * Posts to and reads from walls, each chosen by an object type and an id, through WallApi requests
 * sent over the session. ViewWall maps the response to a list of Wall entries. On failure it logs
 * an error tagged with the class name and the calling method, taken from GetCaller, and then
 * rethrows.
 */
using Ixtarex.Logs;
using Ixtarex.OnlinePlatform.Api;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Ixtarex.OnlinePlatform
{
    public class WallService : Service
    {
        public async Task PostOnWall(CancellationToken ct, WallObjectType wallObjectType, string id, 
                                     string message, string language, WallActivityType activityType, bool alertKairos = true)
        {
            using (var request = WallApi.PostOnWall(Session, wallObjectType, id, message, language, activityType, alertKairos))
            {
                await Session.Federation.SendRequest(request, ct);
            }
        }

        public async Task<List<Wall>> ViewWall(CancellationToken ct, WallObjectType wallObjectType, string id, WallSortType sortType = null, string language = null, int limit = 50)
        {
            List<Wall> viewWallCollection = new List<Wall>();

            using (var request = WallApi.ViewWall(Session, wallObjectType, id, sortType, language, limit))
            {
                try { viewWallCollection = (await Session.ObjectRequest<List<Wall>>(request, ct)).Value; }
                catch (Exception e)
                {
                    // GetCaller is called here with no argument and receives "ViewWall" through
                    // CallerMemberName, so for a WallService the tag reads "WallService.ViewWall".
                    Log.ErrorWhen(true, GetType().Name + "." + GetCaller() , GetType().Name, e);
                    throw;
                }
            }
            return viewWallCollection;
        }

        /// <summary>
        /// Set the optional param memberName of GetCaller function to obtain the caller function name
        /// </summary>
        /// <param name="memberName">Set to null or don't put any value to obtain the caller function name</param>
        public string GetCaller([CallerMemberName] string memberName = "")
        {
            // Returns the value the compiler filled in for memberName, which is the name of the
            // calling member, unless a caller passes a value explicitly.
            return memberName;
        }

    }
}
