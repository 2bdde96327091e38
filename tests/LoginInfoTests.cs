/*
 * Checks that a transfer job's settings come back unchanged after a save and a load through the
 * settings file, and that a load with no file gives each setting its default. The constructor
 * deletes the file first, so each test starts with no stored settings.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace FtpSamples.Tests
{
	/// <summary>
	/// Saves and loads a transfer job's settings through the settings file in the test's own folder.
	/// </summary>
	public class LoginInfoTests
	{
		public LoginInfoTests()
		{
			// File.Delete raises no error when the file is absent, so a first run needs no file.
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FtpSamples.settings.xml"));
		}

		[Fact]
		public void SavedJobLoadsBackEqual()
		{
			// Every value differs from the defaults below, and some have leading and trailing
			// spaces, an '=' or are empty, so a load that fell back to a default or trimmed text
			// would fail.
			LoginInfo saved = new LoginInfo
			{
				FtpServer = "ftp.example.org",
				FtpPort = 2121,
				UserName = "alice",
				Password = " p=a ss ",
				RemoteDir = string.Empty,
				LocalDir = "/data/out",
				PasvMode = false,
				Utf8Encoding = true,
				SearchPattern = "  ",
				Recursive = false,
				CreateEmptyDir = false,
				ProxyServer = "proxy.example.org",
				ProxyPort = 3128,
				ProxyUser = "bob",
				ProxyPassword = "secret",
				ProxyDomain = "CORP",
				ProxyType = (Atp.Net.FtpProxyType)2,
				ProxyMethod = (Atp.Net.FtpProxyHttpConnectAuthMethod)1,
				SecurityMode = (Atp.Net.SecurityMode)3,
				Tls = false,
				Ssl = false,
				Suites = 7,
				Certificate = "client.pfx",
				ClearCommandChannel = true,
			};
			saved.SaveConfig();

			LoginInfo loaded = LoginInfo.LoadConfig();

			// Reflection compares every public property, so a property added to LoginInfo is
			// checked without changing this test.
			foreach (PropertyInfo property in typeof(LoginInfo).GetProperties())
			{
				Assert.Equal(property.GetValue(saved), property.GetValue(loaded));
			}
		}

		[Fact]
		public void MissingSettingsLoadDefaults()
		{
			LoginInfo info = LoginInfo.LoadConfig();

			Assert.Equal(string.Empty, info.FtpServer);
			Assert.Equal(21, info.FtpPort);
			Assert.Equal(string.Empty, info.UserName);
			Assert.Equal(string.Empty, info.Password);
			Assert.Equal("/", info.RemoteDir);
			Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, info.LocalDir);
			Assert.True(info.PasvMode);
			Assert.False(info.Utf8Encoding);
			Assert.Equal("*.*", info.SearchPattern);
			Assert.True(info.Recursive);
			Assert.True(info.CreateEmptyDir);
			Assert.Equal(string.Empty, info.ProxyServer);
			Assert.Equal(1080, info.ProxyPort);
			Assert.Equal(string.Empty, info.ProxyUser);
			Assert.Equal(string.Empty, info.ProxyPassword);
			Assert.Equal(string.Empty, info.ProxyDomain);
			Assert.Equal(0, (int)info.ProxyType);
			Assert.Equal(0, (int)info.ProxyMethod);
			Assert.Equal(0, (int)info.SecurityMode);
			Assert.True(info.Tls);
			Assert.True(info.Ssl);
			Assert.Equal(0, info.Suites);
			Assert.Equal(string.Empty, info.Certificate);
			Assert.False(info.ClearCommandChannel);
		}
	}
}
