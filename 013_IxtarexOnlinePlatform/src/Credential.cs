using System;
using Newtonsoft.Json;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// The kinds of account a credential names. The lower-case names are the prefixes of the
	/// formatted credential ("anonymous:abc", "fed_id:42").
	/// </summary>
	public enum CredentialType
	{
		none,
		anonymous,
		fed_id,
		facebook,
		gamecenter,
		google,
	}

	public static class CredentialTypeExtensions
	{
		/// <summary>
		/// True for the social network accounts.
		/// </summary>
		public static bool IsSns(this CredentialType type)
		{
			return type == CredentialType.facebook || type == CredentialType.gamecenter || type == CredentialType.google;
		}
	}

	/// <summary>
	/// A user login: its type and user name, written "type:username". Credential.Me stands for the
	/// session's own user and is written "me".
	/// </summary>
	[JsonConverter(typeof(CredentialConverter))]
	public struct Credential : IEquatable<Credential>
	{
		public static readonly Credential Me = new Credential(CredentialType.none, "me");

		public Credential(CredentialType type, string username)
		{
			CredentialType = type;
			Username = username;
		}

		public CredentialType CredentialType { get; }

		public string Username { get; }

		public string FormattedCredential
		{
			get { return CredentialType == CredentialType.none ? Username : CredentialType + ":" + Username; }
		}

		public bool IsValid
		{
			get { return CredentialType != CredentialType.none && !string.IsNullOrEmpty(Username); }
		}

		public bool IsSns
		{
			get { return CredentialType.IsSns(); }
		}

		public string ToUrlEncodedString()
		{
			return Uri.EscapeDataString(FormattedCredential ?? "");
		}

		/// <summary>
		/// Reads "type:username"; a text without a known type prefix is kept whole as the user name.
		/// </summary>
		public static implicit operator Credential(string formatted)
		{
			if (formatted == null)
			{
				return default(Credential);
			}
			int colon = formatted.IndexOf(':');
			if (colon > 0 && Enum.TryParse(formatted.Substring(0, colon), out CredentialType type) && type != CredentialType.none)
			{
				return new Credential(type, formatted.Substring(colon + 1));
			}
			return new Credential(CredentialType.none, formatted);
		}

		public static implicit operator string(Credential credential)
		{
			return credential.FormattedCredential;
		}

		public static bool operator ==(Credential a, Credential b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(Credential a, Credential b)
		{
			return !a.Equals(b);
		}

		public bool Equals(Credential other)
		{
			return FormattedCredential == other.FormattedCredential;
		}

		public override bool Equals(object obj)
		{
			return obj is Credential other && Equals(other);
		}

		public override int GetHashCode()
		{
			return FormattedCredential?.GetHashCode() ?? 0;
		}

		public override string ToString()
		{
			return FormattedCredential ?? "";
		}
	}

	/// <summary>
	/// Writes a credential as its formatted text and reads it back.
	/// </summary>
	public class CredentialConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Credential) || objectType == typeof(Credential?);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
			{
				return objectType == typeof(Credential?) ? (object)null : default(Credential);
			}
			return (Credential)Convert.ToString(reader.Value);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			writer.WriteValue(((Credential)value).FormattedCredential);
		}
	}
}
