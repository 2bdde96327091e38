using System;
using System.IO;
using System.Xml.Linq;

namespace FtpSamples
{
	/// <summary>
	/// Keeps the settings of a transfer job in one XML file in the program's own folder, one element
	/// a key. The file is read and written on each call, so what one run saves a later run loads.
	/// </summary>
	public static class Util
	{
		static readonly string _settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FtpSamples.settings.xml");

		/// <summary>
		/// Stores the value under the key as the text Convert.ToString gives, so null is kept as an
		/// empty string and a bool as "True" or "False".
		/// </summary>
		public static void SaveProperty(string name, object value)
		{
			XElement settings = Util.LoadSettings();
			settings.SetElementValue(name, Convert.ToString(value));
			settings.Save(_settingsFile, SaveOptions.DisableFormatting);
		}

		/// <summary>
		/// Returns the stored text of the key, even when it is empty, or defaultValue when the key
		/// is absent.
		/// </summary>
		public static object GetProperty(string name, object defaultValue)
		{
			XElement element = Util.LoadSettings().Element(name);
			return element == null ? defaultValue : element.Value;
		}

		/// <summary>
		/// Returns the stored text of the key as an int, or defaultValue when the key is absent.
		/// </summary>
		public static int GetIntProperty(string name, int defaultValue)
		{
			return Convert.ToInt32(Util.GetProperty(name, defaultValue));
		}

		static XElement LoadSettings()
		{
			if (!File.Exists(_settingsFile))
			{
				return new XElement("Settings");
			}
			return XElement.Load(_settingsFile, LoadOptions.PreserveWhitespace);
		}
	}
}
