using System;
using System.Reflection;

namespace FtpSamples.Example
{
	/// <summary>
	/// Given "server port user", saves them into the transfer job's settings; then prints every
	/// setting that LoadConfig gives back, one Name=Value a line.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			LoginInfo info = LoginInfo.LoadConfig();
			if (args.Length == 3)
			{
				info.FtpServer = args[0];
				info.FtpPort = int.Parse(args[1]);
				info.UserName = args[2];
				info.SaveConfig();
			}
			LoginInfo loaded = LoginInfo.LoadConfig();
			foreach (PropertyInfo property in typeof(LoginInfo).GetProperties())
			{
				Console.WriteLine(property.Name + "=" + property.GetValue(loaded));
			}
		}
	}
}
