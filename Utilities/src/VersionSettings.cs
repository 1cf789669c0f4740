/*
 * Settings holding version text and a timestamp; the base receives TestEngineVersion.atp.
 */
using System;

namespace Utilities
{
	public class VersionSettings : SettingsHolderBase
	{
		public string Version { get; set; }
		public DateTime Time { get; set; }

		public VersionSettings() : base("TestEngineVersion.atp") { }
	}
}
