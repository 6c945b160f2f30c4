using System;
using System.Text;
using CyviRelAPI;
using Newtonsoft.Json;

namespace CyviRel.Web.Service.Structs.Input
{
    /// <summary>
    /// Credentials of a login, and the authentication token made of them.
    /// </summary>
    public class Authentication
    {
        /// <summary>
        /// How the credentials are checked.
        /// </summary>
        public enum AuthType
        {
            Automatic,
            CyviRel,
            Windows,
            SSO
        }

        public Authentication()
        {
        }

        public Authentication(string username, string password, string domain, MFAuthType authType)
        {
            Username = username;
            Password = password;
            Domain = domain;
            authenticationType = authType == MFAuthType.MFAuthTypeSpecificWindowsUser ? AuthType.Windows :
                authType == MFAuthType.MFAuthTypeLoggedOnWindowsUser ? AuthType.SSO : AuthType.CyviRel;
        }

        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string VaultGuid { get; set; }
        public string ComputerName { get; set; }
        public string SessionID { get; set; }
        public string URL { get; set; }
        public string Method { get; set; }
        public DateTime? Expiration { get; set; }
        public bool ReadOnly { get; set; }

        [JsonIgnore]
        public AuthType authenticationType { get; set; }

        /// <summary>
        /// The type by its name: "cyvirel", "windows", "sso" or "automatic".
        /// </summary>
        public string AuthenticationType
        {
            get { return authenticationType.ToString(); }
            set { authenticationType = (AuthType)Enum.Parse(typeof(AuthType), value, true); }
        }

        /// <summary>
        /// Whether the user is a Windows user; null when the type is not fixed.
        /// </summary>
        public bool? WindowsUser
        {
            get { return authenticationType == AuthType.Automatic ? (bool?)null : authenticationType == AuthType.Windows; }
            set { authenticationType = value == null ? AuthType.Automatic : value.Value ? AuthType.Windows : AuthType.CyviRel; }
        }

        public bool ShouldSerializeWindowsUser()
        {
            return false;
        }

        /// <summary>
        /// Whether the user name holds a domain ("domain\user" or "user@domain").
        /// </summary>
        [JsonIgnore]
        public bool IsWindowsUsername
        {
            get { return Username != null && (Username.Contains("\\") || Username.Contains("@")); }
        }

        /// <summary>
        /// The user name for the login type; a Windows login drops the "domain\" part.
        /// </summary>
        public string GetUsername(MFAuthType authType)
        {
            if (authType == MFAuthType.MFAuthTypeSpecificWindowsUser && Username != null && Username.Contains("\\"))
                return Username.Substring(Username.IndexOf('\\') + 1);
            return Username;
        }

        /// <summary>
        /// The domain: given, or taken from a "domain\user" name.
        /// </summary>
        public string GetDomain()
        {
            if (string.IsNullOrEmpty(Domain) && Username != null && Username.Contains("\\"))
                return Username.Substring(0, Username.IndexOf('\\'));
            return Domain;
        }

        /// <summary>
        /// The login type of the vault server.
        /// </summary>
        public MFAuthType GetMFAuthType()
        {
            switch (authenticationType)
            {
                case AuthType.SSO: return MFAuthType.MFAuthTypeLoggedOnWindowsUser;
                case AuthType.Windows: return MFAuthType.MFAuthTypeSpecificWindowsUser;
                default: return MFAuthType.MFAuthTypeSpecificCyviRelUser;
            }
        }

        public Authentication Clone()
        {
            return (Authentication)MemberwiseClone();
        }

        /// <summary>
        /// A copy whose type is the one that the login succeeded with.
        /// </summary>
        public Authentication CloneFor(MFAuthType authType)
        {
            var clone = new Authentication(Username, Password, Domain, authType);
            clone.VaultGuid = VaultGuid;
            clone.ComputerName = ComputerName;
            clone.SessionID = SessionID;
            clone.URL = URL;
            clone.Method = Method;
            clone.Expiration = Expiration;
            clone.ReadOnly = ReadOnly;
            return clone;
        }

        /// <summary>
        /// The token: the credentials as JSON in URL-safe base64 (letters, digits, '-' and '_').
        /// </summary>
        public string Encode()
        {
            string json = JsonConvert.SerializeObject(this);
            return PRIVITOR.Utils.Helper.Base64ToBase64Uri(Convert.ToBase64String(Encoding.UTF8.GetBytes(json)));
        }

        public static Authentication Decode(string token)
        {
            string base64 = PRIVITOR.Utils.Helper.Base64UriToBase64(token);
            try
            {
                return JsonConvert.DeserializeObject<Authentication>(Encoding.UTF8.GetString(Convert.FromBase64String(base64)));
            }
            catch (FormatException e)
            {
                throw new ArgumentException("Malformed authentication token", e);
            }
        }
    }
}
