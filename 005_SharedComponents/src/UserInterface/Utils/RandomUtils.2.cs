/*
 * Static random helpers sharing one Random instance: strings from a charset, booleans, numbers in
 * ranges, list, array and enum picks, and a shuffled copy of a list. Upper bounds are exclusive,
 * as in Random.Next.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedComponents.UserInterface.Utils
{
	public class RandomUtils
	{
		private static readonly Random random = new Random();

		public static string GetString(int length, bool upperCase = true, bool lowerCase = true, bool digits = true)
		{
			// If every flag is false the charset stays empty and indexing it throws for any length
			// above zero.
			var charset = string.Empty;

			if (upperCase)
			{
				charset += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			}

			if (lowerCase)
			{
				charset += "abcdefghijklmnopqrstuvwxyz";
			}

			if (digits)
			{
				charset += "0123456789";
			}

			return GetString(length, charset);
		}

		public static string GetString(int length, string charset)
		{
			// Each character is drawn on its own and uniformly from the charset; the range only
			// counts length draws, and length 0 gives an empty string.
			return new string(Enumerable.Range(1, length).Select(_ => charset[random.Next(charset.Length)]).ToArray());
		}

		public static bool GetBool()
		{
			return random.NextDouble() < 0.5;
		}

		public static int GetNumber(int max)
		{
			return random.Next(max);
		}

		public static int GetNumber(int min, int max)
		{
			return random.Next(min, max);
		}

		public static uint GetNumber(uint min, uint max)
		{
			return (uint)random.Next((int)min, (int)max);
		}

		public static uint GetNumber(uint max)
		{
			return (uint)random.Next((int)max);
		}

		public static double GetNumber(double min, double max)
		{
			// Scales [0,1) to [min,max): min 2, max 6 and draw 0.25 give 3.
			return random.NextDouble() * (max - min) + min;
		}

		public static double GetNumber(double max)
		{
			return random.NextDouble() * max;
		}

		public static double GetNumber(float max)
		{
			return random.NextDouble() * max;
		}

		public static T GetElement<T>(IList<T> list)
		{
			return list[random.Next(list.Count)];
		}

		public static T GetElement<T>(T[] array)
		{
			return array[random.Next(array.Length)];
		}

        public static T GetEnum<T>()
        {
            var enums = Enum.GetValues(typeof(T));
            // Each declared value is equally likely, picked by its index in the array from
            // GetValues.
            return (T)enums.GetValue(RandomUtils.GetNumber(enums.Length));
        }

        public static IList<T> ShuffleList<T>(IList<T> list)
		{
			// Shuffles a copy, so the caller's list keeps its order.
			IList<T> copy = new List<T>(list);

			for (int i = copy.Count - 1; i > 0; i--)
			{
				// Fisher–Yates: with 3 items, i=2 swaps with an index from 0–2, then i=1 with an
				// index from 0–1.
				var index = random.Next(i + 1);

				var temp = copy[index];
				copy[index] = copy[i];
				copy[i] = temp;
			}

			return copy;
		}
	}
}
