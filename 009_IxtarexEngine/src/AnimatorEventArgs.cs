/*
 * Carries one animator event to its handlers. The constructor splits a raw event string into a
 * name and at most one argument, and it records the elapsed time.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Sequences;
using Ixtarex.Templates;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using Ixtarex.Logs;

namespace Ixtarex.Engine
{
	public class AnimatorEventArgs : EventArgs
	{
		/// Constants for names of the Events
		public const string ClipEnd = "clipEnd";

		/// Fields of this event
		private string _mName;
		private System.Collections.Generic.List<string> _mArguments;
		private float _mElapsedTime;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AnimatorEventArgs(string eventStr, float elapsedTime)
		{
			_mArguments = new List<string>();

			string name = "";
			string current = "";
			const char separator = ':';

			// A colon splits the string only while the name is still empty. Later colons stay in
			// the argument, so "clipEnd:walk:2" gives the name "clipEnd" and one argument
			// "walk:2". A leading colon yields an empty name, so the next colon splits again.
			for(int i = 0; i < eventStr.Length; ++i)
			{
				if(eventStr[i] == separator)
				{
					if(!(name.Length > 0))
					{
						name = current;
						current = "";
						continue;
					}
				}

				current += eventStr[i];
			}

			// If no split happened, the whole string becomes the name and no argument is added.
			if(!(name.Length > 0))
			{
				name = current;
				current = "";
			}

			Name = name;

			if(current.Length > 0)
				_mArguments.Add(current);

			ElapsedTime = elapsedTime;
		}

		/// Getters and setters

		public string Name
		{
			get => _mName;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_mName = value;
			}
		}

		public List<string> Arguments
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_mArguments = value;
			}
		}

		public float ElapsedTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_mElapsedTime = value;
			}
		}
	}
}
