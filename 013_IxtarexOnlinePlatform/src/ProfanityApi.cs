using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// Requests of the chat service's profanity filter: its bad words, and the good words that are
	/// never filtered, by language.
	/// </summary>
	public static class ProfanityApi
	{
		private static FedRequestMessage Profanity(Session session, HttpMethod method, string path)
		{
			return new FedRequestMessage(session, OnlineService.GroupChat, method, "profanity" + path, "chat");
		}

		public static FedRequestMessage AddWord(Session session, string word, string language, bool isBadWord)
		{
			return Profanity(session, HttpMethod.Post, "/words").With("word", word).With("language", language).With("bad", isBadWord);
		}

		public static FedRequestMessage RemoveWord(Session session, string word, string language)
		{
			return Profanity(session, HttpMethod.Post, "/words/delete").With("word", word).With("language", language);
		}

		public static FedRequestMessage ShowWords(Session session)
		{
			return Profanity(session, HttpMethod.Get, "/words");
		}

		public static FedRequestMessage FilterMessage(Session session, string language, string message)
		{
			return Profanity(session, HttpMethod.Post, "/filter").With("language", language).WithBody(Newtonsoft.Json.JsonConvert.SerializeObject(message));
		}
	}

	/// <summary>
	/// The filter's words: for each language, its bad words and its good words.
	/// </summary>
	public class Profanity
	{
		public Profanity(JObject words)
		{
			foreach (var language in words?.Properties() ?? Enumerable.Empty<JProperty>())
			{
				BadWords[language.Name] = language.Value["bad"]?.ToObject<List<string>>() ?? new List<string>();
				GoodWords[language.Name] = language.Value["good"]?.ToObject<List<string>>() ?? new List<string>();
			}
		}

		public Dictionary<string, List<string>> BadWords { get; } = new Dictionary<string, List<string>>();

		public Dictionary<string, List<string>> GoodWords { get; } = new Dictionary<string, List<string>>();
	}

	/// <summary>
	/// A message as the filter gave it back, with the bad words masked.
	/// </summary>
	public class FilteredMessage
	{
		public FilteredMessage(JObject token, string language, string originalMessage)
		{
			Language = language;
			OriginalMessage = originalMessage;
			Message = (string)token?["message"];
			IsProfane = (bool?)token?["profane"] ?? false;
		}

		public string Language { get; }

		public string OriginalMessage { get; }

		public string Message { get; }

		public bool IsProfane { get; }
	}
}
