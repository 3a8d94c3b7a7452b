using Ixtarex.Engine;
using System;
using SharedComponents;

#if UNITY_CLIENT
using Ixtarex.EditorTools;
using UnityEngine;
#endif

namespace Game
{
#if UNITY_CLIENT
    [DoNotSerializeField]
#endif
    public static class ServerNowEx
    {
        public static DateTime GetServerNow(this World world)
        {
#if IS_SERVER_BUILD
            return System.DateTime.Now;
#endif
            var federationTimeComponent = world.Root.GetComponent<FederationTimeComponent>();
            var result = federationTimeComponent?.CurrentServerTimeUTC;
            return result ?? System.DateTime.UtcNow;
        }
    }
}
