/*
 * Returns the current UTC time from the local clock, whatever world is passed.
 */
using System;
using Ixtarex.Engine;
using SharedComponents;

namespace Game
{
    public class TimeUtils
    {
        public static DateTime? GetServerTime(World world)
        {
            return System.DateTime.UtcNow;
        }
    }
}
