// Stands in for the vault server's API (in production a COM library that talks to the server).
// The server application: connecting with a login account, listing vaults, logging in to a vault,
// login accounts and password reset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace CyviRelAPI
{
    /// <summary>The administrative face of the server application; callers cast to it to probe admin rights.</summary>
    public interface IMFilesServerApplication
    {
        LicenseManagementOperations LicenseManagementOperations { get; }
    }

    public partial class LicenseManagementOperations
    {
        internal CyviRelServerApplication App;
        /// <summary>Allowed for system administrators only, as a probe of admin rights.</summary>
        public MFLicenseStatus GetLicenseStatus()
        {
            var acc = App.RequireAccount();
            if (!acc.Admin) throw new COMException("Access denied: the operation needs system administrator rights.");
            return MFLicenseStatus.MFLicenseStatusValid;
        }
    }

    public partial class CyviRelServerApplication : IMFilesServerApplication
    {
        internal bool Connected;
        internal MFAuthType AuthType;
        internal AccountData Account; // null for a connection as the server's own Windows user
        internal string ComputerName = "";

        /// <summary>
        /// Only the credentials are checked, against the in-process accounts. ProtocolSequence,
        /// NetworkAddress, Endpoint and AllowAnonymousConnection are ignored, and the result is
        /// always Authenticated, whereas the production library connects to the given server.
        /// </summary>
        public MFServerConnection Connect(MFAuthType AuthType = MFAuthType.MFAuthTypeLoggedOnWindowsUser, object UserName = null, object Password = null,
            object Domain = null, string ProtocolSequence = "ncacn_ip_tcp", string NetworkAddress = "localhost", string Endpoint = "2266",
            string LocalComputerName = "", bool AllowAnonymousConnection = false)
        {
            lock (Store.Lock)
            {
                Account = Authenticate(AuthType, UserName as string, Password as string, Domain as string);
                this.AuthType = AuthType;
                ComputerName = LocalComputerName ?? "";
                Connected = true;
                return MFServerConnection.MFServerConnectionAuthenticated;
            }
        }

        /// <summary>Checks the credentials against the accounts; a wrong user name or password throws.</summary>
        internal static AccountData Authenticate(MFAuthType authType, string userName, string password, string domain)
        {
            if (authType == MFAuthType.MFAuthTypeLoggedOnWindowsUser) return null;
            var acc = Store.Account(userName);
            bool windows = authType == MFAuthType.MFAuthTypeSpecificWindowsUser;
            if (acc == null || acc.Password != (password ?? "") || windows != !string.IsNullOrEmpty(acc.Domain)
                || (windows && !string.IsNullOrEmpty(domain) && !string.Equals(domain, acc.Domain, StringComparison.OrdinalIgnoreCase)))
                throw new COMException("Authentication failed: the user name or password is incorrect.");
            return acc;
        }

        internal void RequireConnected()
        {
            if (!Connected) throw new COMException("Not connected to the server.");
        }

        internal AccountData RequireAccount()
        {
            RequireConnected();
            if (Account == null) throw new COMException("Access denied: the connection has no login account.");
            return Account;
        }

        public void Disconnect() { Connected = false; }

        public VaultsOnServer GetVaults()
        {
            RequireConnected();
            var res = new VaultsOnServer();
            lock (Store.Lock)
                foreach (var v in Store.Data.Vaults.Where(v => Account == null || Store.UserIdIn(v, Account) != 0))
                    res.Add(-1, new VaultOnServer { App = this, GUID = v.Guid, Name = v.Name });
            return res;
        }

        public VaultsOnServer GetOnlineVaults() => GetVaults();

        /// <summary>
        /// TimeZone is ignored here.
        /// </summary>
        public Vault LogInAsUserToVault(string VaultGUID, object TimeZone = null, MFAuthType AuthType = MFAuthType.MFAuthTypeLoggedOnWindowsUser,
            object UserName = null, object Password = null, object Domain = null)
        {
            RequireConnected();
            lock (Store.Lock)
            {
                var acc = Authenticate(AuthType, UserName as string, Password as string, Domain as string);
                return LogInTo(VaultGUID, acc, AuthType);
            }
        }

        internal Vault LogInTo(string guid, AccountData acc, MFAuthType authType)
        {
            if (acc == null) throw new COMException("Authentication failed: logging in to a vault needs a login account.");
            var v = Store.VaultByGuid(guid) ?? throw new COMException("The vault " + guid + " was not found.");
            int userId = Store.UserIdIn(v, acc);
            if (userId == 0) throw new COMException("Access denied: the login account " + acc.AccountName + " has no user in the vault " + v.Name + ".");
            return new Vault(v, acc, userId, authType, ComputerName);
        }

        public CyviRelVersion GetAPIVersion()
        {
            var parts = Store.Data.ServerVersion.Split('.').Select(int.Parse).Concat(new[] { 0, 0, 0, 0 }).ToArray();
            return new CyviRelVersionClass { Major = parts[0], Minor = parts[1], Build = parts[2], Patch = parts[3] };
        }

        public CyviRelVersion GetServerVersion() => GetAPIVersion();

        /// <summary>The stand-in server runs in this process, so it answers whatever the address.</summary>
        public void TestConnectionToServer(string NetworkAddress = "localhost", string Endpoint = "2266", string ProtocolSequence = "ncacn_ip_tcp") { }

        /// <summary>
        /// Only looks the vault up in the in-process store; OnlineCheck and the address arguments
        /// are ignored.
        /// </summary>
        public void TestVaultAvailability(string VaultGUID, bool OnlineCheck = false, string NetworkAddress = "localhost", string Endpoint = "2266", string ProtocolSequence = "ncacn_ip_tcp")
        {
            if (Store.VaultByGuid(VaultGUID) == null) throw new COMException("The vault " + VaultGUID + " was not found.");
        }

        public ServerLoginAccountOperations LoginAccountOperations => new ServerLoginAccountOperations { App = this };

        public LicenseManagementOperations LicenseManagementOperations => new LicenseManagementOperations { App = this };
    }

    public class CyviRelServerApplicationClass : CyviRelServerApplication { }

    public partial class VaultOnServer
    {
        internal CyviRelServerApplication App;
        public string GUID { get; set; } = "";
        public string Name { get; set; } = "";
        /// <summary>Logs in with the credentials the server connection was made with.</summary>
        public Vault LogIn()
        {
            App.RequireConnected();
            lock (Store.Lock) return App.LogInTo(GUID, App.Account, App.AuthType);
        }
        public Vault LogInAsUser(MFAuthType AuthType = MFAuthType.MFAuthTypeLoggedOnWindowsUser, object UserName = null, object Password = null, object Domain = null)
            => App.LogInAsUserToVault(GUID, null, AuthType, UserName, Password, Domain);
    }
    public partial class VaultsOnServer : ComCollection<VaultOnServer> { }

    public partial class LoginAccount
    {
        public string AccountName { get; set; } = "";
        public string UserName { get; set; } = "";
        public string DomainName { get; set; } = "";
        public string FullName { get; set; } = "";
        public string EmailAddress { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public MFServerRoles ServerRoles { get; set; }
        public MFAuthType AccountType { get; set; }
    }

    public partial class ServerLoginAccountOperations
    {
        internal CyviRelServerApplication App;
        private static readonly byte[] ResetKey = NewKey();
        private const string ExpiryFormat = "yyyy-MM-ddTHH:mm:ssZ";

        private static byte[] NewKey() { var k = new byte[32]; using (var r = RandomNumberGenerator.Create()) r.GetBytes(k); return k; }

        public LoginAccount GetLoginAccount(string AccountName)
        {
            App.RequireConnected();
            lock (Store.Lock)
            {
                var a = Store.Account(AccountName) ?? throw new COMException("The login account " + AccountName + " was not found.");
                return ToLoginAccount(a);
            }
        }

        public LoginAccounts GetLoginAccounts()
        {
            App.RequireAccount();
            var res = new LoginAccounts();
            lock (Store.Lock) foreach (var a in Store.Data.Accounts) res.Add(-1, ToLoginAccount(a));
            return res;
        }

        internal static LoginAccount ToLoginAccount(AccountData a) => new LoginAccount
        {
            AccountName = a.AccountName, UserName = a.AccountName, DomainName = a.Domain ?? "", FullName = a.FullName, EmailAddress = a.Email,
            ServerRoles = a.Admin ? MFServerRoles.MFServerRoleSystemAdministrator : MFServerRoles.MFServerRoleLogIn,
            AccountType = string.IsNullOrEmpty(a.Domain) ? MFAuthType.MFAuthTypeSpecificCyviRelUser : MFAuthType.MFAuthTypeSpecificWindowsUser
        };

        /// <summary>Writes the message that would be mailed to the account's address into the mail folder
        /// (CYVIREL_MAIL_DIR, or cyvirel-mail in the temp folder): a link to the new-password page with the
        /// user name, the expiry and a hash over both and the current password. An unknown user writes nothing.</summary>
        public void CreatePasswordResetRequest(string UserName, string EmailAddress, string Url, bool SendEmail = true)
        {
            App.RequireConnected();
            AccountData acc;
            string link, expiry;
            lock (Store.Lock)
            {
                acc = !string.IsNullOrEmpty(UserName) ? Store.Account(UserName)
                    : Store.Data.Accounts.FirstOrDefault(a => string.Equals(a.Email, EmailAddress, StringComparison.OrdinalIgnoreCase));
                if (acc == null || string.IsNullOrEmpty(acc.Email) || !string.IsNullOrEmpty(acc.Domain)) return;
                expiry = DateTime.UtcNow.AddHours(24).ToString(ExpiryFormat, System.Globalization.CultureInfo.InvariantCulture);
                string hash = Hash(acc, expiry);
                string page = Url ?? "";
                int q = page.IndexOf('?');
                if (q >= 0) page = page.Substring(0, q);
                int slash = page.LastIndexOf('/');
                page = (slash >= 0 ? page.Substring(0, slash + 1) : "") + "NewPassword.aspx";
                link = page + "?username=" + Uri.EscapeDataString(acc.AccountName) + "&expiration=" + Uri.EscapeDataString(expiry) + "&hash=" + Uri.EscapeDataString(hash);
            }
            if (!SendEmail) return;
            string dir = Environment.GetEnvironmentVariable("CYVIREL_MAIL_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "cyvirel-mail");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + acc.AccountName + ".eml");
            File.WriteAllText(file,
                "To: " + acc.Email + "\r\nSubject: Password reset\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" +
                "A new password was asked for the account " + acc.AccountName + ".\r\nSet it here before " + expiry + ":\r\n" + link + "\r\n");
        }

        /// <summary>Sets the new password when the hash matches and the request has not expired.</summary>
        public void ResetPassword(string UserName, string Expiration, string Hash, string NewPassword)
        {
            App.RequireConnected();
            lock (Store.Lock)
            {
                var acc = Store.Account(UserName);
                if (acc == null || !FixedEquals(this.Hash(acc, Expiration ?? ""), Hash ?? ""))
                    throw new COMException("The password reset request is not valid.");
                if (!DateTime.TryParseExact(Expiration, ExpiryFormat, System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var exp)
                    || exp < DateTime.UtcNow)
                    throw new COMException("The password reset request has expired.");
                acc.Password = NewPassword ?? "";
            }
        }

        private string Hash(AccountData acc, string expiry)
        {
            using (var h = new HMACSHA256(ResetKey))
                return BitConverter.ToString(h.ComputeHash(Encoding.UTF8.GetBytes(acc.AccountName.ToLowerInvariant() + "\n" + expiry + "\n" + acc.Password))).Replace("-", "").ToLowerInvariant();
        }

        private static bool FixedEquals(string a, string b)
        {
            if (a.Length != b.Length) return false;
            int d = 0;
            for (int i = 0; i < a.Length; i++) d |= a[i] ^ b[i];
            return d == 0;
        }
    }
    public partial class LoginAccounts : ComCollection<LoginAccount> { }

    internal static partial class Store
    {
        /// <summary>The user id of the account in the vault, or 0 when it has none. Users are value list 6's items named as the accounts.</summary>
        internal static int UserIdIn(VaultData v, AccountData acc)
        {
            var users = v.ObjectTypes.FirstOrDefault(t => t.ID == (int)MFBuiltInValueList.MFBuiltInValueListUsers);
            var item = users?.Items.FirstOrDefault(i => !i.Deleted && string.Equals(i.Name, acc.AccountName, StringComparison.OrdinalIgnoreCase));
            return item?.ID ?? 0;
        }
    }
}
