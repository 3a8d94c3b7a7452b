/*
 * Extension checks telling a server component's type by exact, case-sensitive match on "ts" or
 * "gs".
 */
using Ixtarex.Collections;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
    public static class ServerComponentExtension
    {
        public static bool IsTS(this ServerComponent server) => server.ServerType == "ts";
        public static bool IsGS(this ServerComponent server) => server.ServerType == "gs";
    }
}
