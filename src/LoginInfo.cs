/*
 * Holds the FTP connection, proxy, security and transfer settings for the samples, and stores them
 * as named properties through Util. SaveConfig writes every setting under a fixed key, storing
 * enum values as ints. The static LoadConfig builds a fresh instance by reading the same keys
 * back, passing a fallback value for each one. Booleans are read back by comparing the stored
 * value's string form with "True", so the key names in the two methods must stay identical.
 */
using System;

namespace FtpSamples
{
	public class LoginInfo
	{
		string _server;
		int _port;
		string _username;
		string _password;
		string _remoteDir;
		string _localDir;
		bool _pasvMode;
		bool _utf8Encoding;
		string _searchPattern;
		bool _recursive;
		/// <summary>
		/// Backs CreateEmptyDir and is persisted under the "CreateEmptyDir" key, not under a name
		/// derived from this field.
		/// </summary>
		bool _uploadEmptyDir;

	    string _proxyServer;
	    int _proxyPort;
	    string _proxyUser;
	    string _proxyPassword;
	    string _proxyDomain;
	    Atp.Net.FtpProxyType _proxyType;
	    Atp.Net.FtpProxyHttpConnectAuthMethod _proxyMethod;

        Atp.Net.SecurityMode _securityMode;
        bool _tls;
        bool _ssl;
        /// <summary>
        /// Kept as a bare int with no validation; when the key is absent it loads as 0.
        /// </summary>
        int  _suites;
        string _certificate;
        /// <summary>
        /// Backs ClearCommandChannel and is persisted under the short key "CCC".
        /// </summary>
        bool _ccc;

		public string FtpServer 
		{
			get 
			{ 
				return this._server;
			}
			set 
			{
				this._server = value;
			}
		}

		public int FtpPort 
		{
			get { return this._port; }
			set { this._port = value; }
		}

		public string UserName
		{
			get { return this._username; }
			set { this._username = value; }
		}

		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}

		public string RemoteDir
		{
			get { return this._remoteDir;}
			set { this._remoteDir = value; }
		}

		public string LocalDir 
		{
			get { return this._localDir; }
			set { this._localDir = value; }
		}

		public bool PasvMode
		{
			get { return this._pasvMode; }
			set { this._pasvMode = value; }
		}

		/// <summary>
		/// Persisted under the key "Encoding". It loads as false unless the stored text is exactly
		/// "True".
		/// </summary>
		public bool Utf8Encoding
		{
			get { return this._utf8Encoding; }
			set { this._utf8Encoding = value; }
		}

		public string SearchPattern
		{
			get { return this._searchPattern; }
			set { this._searchPattern = value; }
		}

		public bool Recursive
		{
			get { return this._recursive; }
			set { this._recursive = value; }
		}

		public bool CreateEmptyDir
		{
			get { return this._uploadEmptyDir; }
			set { this._uploadEmptyDir = value; }
		}

		#region Proxy Logon Info

		public string ProxyServer
		{
			get { return this._proxyServer; }
			set { this._proxyServer = value; }
		}
		
		public int ProxyPort
		{
			get { return this._proxyPort; }
			set { this._proxyPort = value; }
		}

		public string ProxyUser
		{
			get { return this._proxyUser; }
			set { this._proxyUser = value; }
		}

		public string ProxyPassword
		{
			get { return this._proxyPassword; }
			set { this._proxyPassword = value; }
		}

		public string ProxyDomain
		{
			get { return this._proxyDomain; }
			set { this._proxyDomain = value; }
		}

		public Atp.Net.FtpProxyType ProxyType
		{
			get { return this._proxyType; }
			set { this._proxyType = value; }
		}

		public Atp.Net.FtpProxyHttpConnectAuthMethod ProxyMethod
		{
			get { return this._proxyMethod; }
			set { this._proxyMethod = value; }
		}

		#endregion Proxy Logon Info

        #region Process SSL/TLS
        public Atp.Net.SecurityMode SecurityMode
        {
            get { return this._securityMode; }
            set { this._securityMode = value; }
        }

        public bool Tls
        {
            get { return this._tls; }
            set { this._tls = value; }
        }

        public bool Ssl
        {
            get { return this._ssl; }
            set { this._ssl = value; }
        }

        public int Suites
        {
            get { return this._suites; }
            set { this._suites = value; }
        }

        public string Certificate
        {
            get { return this._certificate; }
            set { this._certificate = value; }
        }

        public bool ClearCommandChannel
        {
            get { return this._ccc; }
            set { this._ccc = value; }
        }

        #endregion

		public void SaveConfig()
		{
			Util.SaveProperty("FtpServer", this.FtpServer);
			Util.SaveProperty("FtpPort", this.FtpPort);
		    Util.SaveProperty("UserName", this.UserName);
		    Util.SaveProperty("Password", this.Password);
		    Util.SaveProperty("RemoteDir", this.RemoteDir);
		    Util.SaveProperty("LocalDir", this.LocalDir);
		    // Several keys differ from their property names, such as "PASVMode", "Encoding",
		    // "Security" and "CCC". Renaming a key here without the same change in LoadConfig
		    // makes the saved value unreachable.
		    Util.SaveProperty("PASVMode", this.PasvMode);
		    Util.SaveProperty("Encoding", this.Utf8Encoding);

            Util.SaveProperty("ProxyServer", this.ProxyServer);
            Util.SaveProperty("ProxyPort", this.ProxyPort);
            Util.SaveProperty("ProxyUser", this.ProxyUser);
            Util.SaveProperty("ProxyPassword", this.ProxyPassword);
            Util.SaveProperty("ProxyDomain", this.ProxyDomain);
            // Enums are stored as their underlying int so that LoadConfig can cast
            // GetIntProperty's result back. Renumbering enum members would silently change what
            // saved values mean.
            Util.SaveProperty("ProxyType", (int)this.ProxyType);
            Util.SaveProperty("ProxyMethod", (int)this.ProxyMethod);

            Util.SaveProperty("Certificate", this.Certificate);
            Util.SaveProperty("Security", (int)this.SecurityMode);
            Util.SaveProperty("TLS", this.Tls);
            Util.SaveProperty("SSL", this.Ssl);
            Util.SaveProperty("Suites", this.Suites);
            Util.SaveProperty("CCC", this.ClearCommandChannel);

            // These three lines read the backing fields directly, which stores the same values
            // because the properties are plain pass-throughs.
            Util.SaveProperty("SearchPattern", this._searchPattern);
            Util.SaveProperty("Recursive", _recursive);
            Util.SaveProperty("CreateEmptyDir", _uploadEmptyDir);
		}

		public static LoginInfo LoadConfig()
		{
			// A new instance is built on every call, so objects returned by earlier loads do not
			// see later saves.
			LoginInfo info = new LoginInfo();

			//Basical service setting
			info.FtpServer = (string)Util.GetProperty("FtpServer" , string.Empty);
			// The fallback ports are 21 for FTP here and 1080 for the proxy below.
			info.FtpPort = Util.GetIntProperty("FtpPort" , 21);
			info.UserName = (string)Util.GetProperty("UserName" , string.Empty);
			info.Password = (string)Util.GetProperty("Password" , string.Empty);
			info.RemoteDir = (string)Util.GetProperty("RemoteDir" , "/");
			// With no stored value, the local directory falls back to the application's base
			// directory.
			info.LocalDir = (string)Util.GetProperty("LocalDir" , System.AppDomain.CurrentDomain.BaseDirectory);
			// The comparison with "True" is case-sensitive: stored "true" reads as false, while an
			// absent key takes the "True" fallback and enables PASV.
			info.PasvMode = Util.GetProperty("PASVMode" , "True").ToString() == "True";
			info.Utf8Encoding = (string)Util.GetProperty("Encoding" , "False") == "True";

            info.ProxyServer = (string)Util.GetProperty("ProxyServer", string.Empty);
            info.ProxyPort = Util.GetIntProperty("ProxyPort", 1080);
            info.ProxyUser = (string)Util.GetProperty("ProxyUser", string.Empty);
            info.ProxyPassword = (string)Util.GetProperty("ProxyPassword", string.Empty);
            info.ProxyDomain = (string)Util.GetProperty("ProxyDomain", string.Empty);
            // An absent key yields 0, which casts to whatever enum member has value 0. Any other
            // stored int is cast without a range check.
            info.ProxyType = (Atp.Net.FtpProxyType)Util.GetIntProperty("ProxyType", 0);
            info.ProxyMethod = (Atp.Net.FtpProxyHttpConnectAuthMethod)Util.GetIntProperty("ProxyMethod", 0);
            info.Certificate = (string)Util.GetProperty("Certificate", string.Empty);
            info.SecurityMode = (Atp.Net.SecurityMode)Util.GetIntProperty("Security", 0);
            // TLS and SSL fall back to enabled, while CCC on the next lines falls back to
            // disabled.
            info.Tls = Util.GetProperty("TLS", "True").ToString() == "True";
            info.Ssl = Util.GetProperty("SSL", "True").ToString() == "True";
            info.Suites = Util.GetIntProperty("Suites", 0);
            info.ClearCommandChannel = Util.GetProperty("CCC", "False").ToString() == "True";

			// Fresh settings match every file ("*.*") and default to recursive transfers with
			// empty directory creation enabled.
			info.SearchPattern = (string)Util.GetProperty("SearchPattern" , "*.*");
			info.Recursive = Util.GetProperty("Recursive" , "True").ToString() == "True";
			info.CreateEmptyDir = Util.GetProperty("CreateEmptyDir" , "True").ToString() == "True";

			return info;
		}


	}
}
