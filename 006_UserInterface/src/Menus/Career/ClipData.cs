/*
 * Attaches key-value data to MovieClip instances without changing the clip type, through extension
 * methods over a static weak table. An entry lives only as long as its clip. Values are stored as
 * object, so GetData checks the type when reading.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Career
{
    /// <summary>Values a clip carries by key (SetData returns the clip, so calls chain).</summary>
    public static class ClipData
    {
        private static readonly ConditionalWeakTable<MovieClip, Dictionary<string, object>> data = new ConditionalWeakTable<MovieClip, Dictionary<string, object>>();

        /// <summary>
        /// Leaving out the value stores default(T) under the key and overwrites any earlier value.
        /// </summary>
        public static MovieClip SetData<T>(this MovieClip clip, string key, T value = default)
        {
            data.GetOrCreateValue(clip)[key] = value;
            return clip;
        }

        public static T GetData<T>(this MovieClip clip, string key)
        {
            // A missing clip, a missing key or a value of another type all give default(T). For
            // example, an int stored under a key and read as string gives null.
            return data.TryGetValue(clip, out var values) && values.TryGetValue(key, out object value) && value is T t ? t : default;
        }
    }
}
