// Stand-in for the outside FTP component library that declares these enums; no registry here
// serves it. It holds only the three types that LoginInfo names, with no members, since
// LoginInfo stores and reads them as ints.
namespace Atp.Net
{
	/// <summary>
	/// Kind of proxy a transfer job connects through.
	/// </summary>
	public enum FtpProxyType
	{
	}

	/// <summary>
	/// How a job authenticates to an HTTP CONNECT proxy.
	/// </summary>
	public enum FtpProxyHttpConnectAuthMethod
	{
	}

	/// <summary>
	/// How a job secures its connection with SSL/TLS.
	/// </summary>
	public enum SecurityMode
	{
	}
}
