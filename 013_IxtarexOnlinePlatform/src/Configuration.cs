using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Ixtarex.OnlinePlatform
{
	/// <summary>
	/// The federation configuration that the environment switcher gives for a client id and
	/// datacenter: its status and the address of each service that is not located through
	/// discovery.
	/// </summary>
	public class Configuration
	{
		public enum ConfigStatus
		{
			Unknown,
			Ok,
			Maintenance,
		}

		public Configuration(string json)
		{
			foreach (var property in JObject.Parse(json).Properties())
			{
				if (property.Name == "status")
				{
					Enum.TryParse((string)property.Value, true, out ConfigStatus status);
					Status = status;
				}
				else if (property.Value.Type == JTokenType.String)
				{
					Services[property.Name] = (string)property.Value;
				}
			}
		}

		public ConfigStatus Status { get; }

		/// <summary>
		/// Service addresses by service name ("pandora", "game_portal", ...).
		/// </summary>
		public Dictionary<string, string> Services { get; } = new Dictionary<string, string>();
	}

	/// <summary>
	/// The datacenters that serve a client id; Prefered is the one marked preferred, else the first.
	/// </summary>
	public class Datacenters
	{
		public class Datacenter
		{
			public string Name { get; set; }

			public bool Preferred { get; set; }
		}

		public Datacenters(string json)
		{
			List = JArray.Parse(json).Select(x => new Datacenter { Name = (string)x["name"], Preferred = (bool?)x["preferred"] ?? false }).ToList();
		}

		public List<Datacenter> List { get; }

		public Datacenter Prefered
		{
			get { return List.FirstOrDefault(x => x.Preferred) ?? List.FirstOrDefault() ?? new Datacenter(); }
		}
	}
}
