/*
 * GUEST equals LOGGED_OUT and LOGGED equals LOGGED_IN, so the four names hold just two distinct
 * values.
 */
using Ixtarex.Casper.Cluster;
using Ixtarex.Engine;
using UserInterface.Menus.Shared;
using System.Runtime.CompilerServices;

namespace UserInterface.Menus.Options {
    public enum UserStatus {
        LOGGED_OUT,
        LOGGED_IN,
        GUEST = LOGGED_OUT,
        LOGGED = LOGGED_IN,
    }
}
