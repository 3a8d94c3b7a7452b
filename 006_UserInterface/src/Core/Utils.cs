using System;
using Ixtarex.Engine;

namespace UserInterface.Core
{
    /// <summary>Helpers the menus call: what a navigation state carries, labels, arrays.</summary>
    public class Utils
    {
        /// <summary>What a navigation state carries: the parameters its menu was loaded with.</summary>
        public static object EntitiesFromState(GameState state)
        {
            return state?.Parameters;
        }

        /// <summary>The value as T, or the default of T when it is not one.</summary>
        public static T ExtractParam<T>(object param)
        {
            return param is T ? (T)param : default(T);
        }

        /// <summary>The id of the menu navigation is heading to: the current state's destination.</summary>
        public static string GetDestinationUID()
        {
            return GameState.Current?.Destination?.FullName;
        }

        public static Utils.GetGameManagerResult GetGameManager()
        {
            return GetGameManagerResult.Instance;
        }

        /// <summary>A length in centimetres as text, in metres with two decimals (183 gives "1.83 m").</summary>
        public static string GetLabelHeight(object centimetres)
        {
            return (Convert.ToSingle(centimetres) / 100f).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " m";
        }

        /// <summary>The text of a localization id (a LocId, or the key or number it is built from).</summary>
        public static string LocalizeString(object id)
        {
            LocId locId = id as LocId ?? (id is int number ? new LocId(number) : id != null ? new LocId(id.ToString()) : LocId.NONE);
            return locId.GetLocalizedString().ToString();
        }

        /// <summary>A copy of the array in reverse order.</summary>
        public static T[] ReverseArrays<T>(T[] array)
        {
            T[] copy = (T[])array.Clone();
            Array.Reverse(copy);
            return copy;
        }

        public class FileUtils
        {
            /// <summary>Where an avatar is kept on the device: the path it was given.</summary>
            public static string GetOnDeviceAvatarPath(string path)
            {
                return path;
            }
        }

        /// <summary>The game side of the 3D models the menus show.</summary>
        public class GetGameManagerResult
        {
            public static readonly GetGameManagerResult Instance = new GetGameManagerResult();

            /// <summary>Disposes the model (its texture goes with it).</summary>
            public void disposeModelAndTexture(object texture, Navigation.Model model)
            {
                model?.dispose();
            }
        }

        public class TeamStatsInfo
        {
            public string statsTitle { get; set; }
        }
    }
}
