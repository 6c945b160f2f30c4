/*
 * Turns three kinds of vault source into serializable name and GUID pairs. Each constructor reads
 * the current request's LogicContext and fills Authentication with an encoded token only when that
 * token is unbound (empty VaultGuid) or already bound to the same vault; otherwise Authentication
 * stays null. The parseCollection overloads map whole collections through these constructors.
 * CompareTo orders vaults by Name.
 */
using System;
using System.Timers;
using System.Collections.Generic;
using System.Web;

using CyviRel.Web.Service.Structs.Input;
using MivaLia;
using CyviRelAPI;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A simple info class that identifies an CyviRel vault. Contains vault name and GUID.
    /// </summary>
    [Serializable]
    public class Vault : IComparable
    {
        public string Name;
        public string GUID;
        /// <summary>
        /// Authentication information that can be used to access the vault again.
        /// </summary>
        public string Authentication;

        /// <summary>
        /// Copies the name and GUID, then attaches a clone of the request's token set to this
        /// vault's GUID.
        /// </summary>
        public Vault(CyviRelAPI.Vault vault)
        {
            this.Name = vault.Name;
            this.GUID = vault.GetGUID();

            // Acquire is given HttpContext.Current, so these constructors are built for use while
            // a request is being handled.
            LogicContext lc = LogicContext.Acquire(HttpContext.Current);
            if (lc.AuthenticationToken != null)
            {
                // A token with an empty VaultGuid is usable for any vault; a token bound to a
                // different vault leaves Authentication null.
                if (string.IsNullOrEmpty(lc.AuthenticationToken.VaultGuid) ||
                    lc.AuthenticationToken.VaultGuid == this.GUID)
                {
                    // The VaultGuid is set on the clone rather than on the context's own token.
                    Authentication val = lc.AuthenticationToken.Clone();
                    val.VaultGuid = this.GUID;
                    Authentication = val.Encode();
                }
            }
        }

        public Vault(CyviRelAPI.VaultOnServer vault)
        {
            this.Name = vault.Name;
            this.GUID = vault.GUID;

            LogicContext lc = LogicContext.Acquire(HttpContext.Current);
            if (lc.AuthenticationToken != null)
            {
                if (string.IsNullOrEmpty(lc.AuthenticationToken.VaultGuid) ||
                    lc.AuthenticationToken.VaultGuid == this.GUID)
                {
                    Authentication val = lc.AuthenticationToken.Clone();
                    val.VaultGuid = this.GUID;
                    Authentication = val.Encode();
                }
            }
        }

        /// <summary>
        /// Unlike the other constructors, this one encodes the entry's own Authentication instead
        /// of a clone of the request token, but it still applies the same request-token check
        /// first.
        /// </summary>
        public Vault(VaultConnectionDetails vaultDetails)
        {
            this.Name = vaultDetails.Vault.Name;
            this.GUID = vaultDetails.Vault.GUID;

            LogicContext lc = LogicContext.Acquire(HttpContext.Current);
            if (lc.AuthenticationToken != null)
            {
                if (string.IsNullOrEmpty(lc.AuthenticationToken.VaultGuid) ||
                    lc.AuthenticationToken.VaultGuid == this.GUID)
                {
                    this.Authentication = vaultDetails.Authentication.Encode();
                }
            }
        }

        public Vault()
        {
        }

        public static List<Vault> parseCollection(IEnumerable<VaultConnectionDetails> vaults)
        {
            List<Vault> res = new List<Vault>();
            foreach (VaultConnectionDetails vault in vaults) {
                // Passes the whole entry, so the authentication stored in each entry is used.
                res.Add(new Vault(vault));
            }
            return res;
        }

        public static List<Vault> parseCollection(CyviRelAPI.VaultsOnServer vaults)
        {
            List<Vault> res = new List<Vault>();

            foreach (VaultOnServer vault in vaults)
            {
                res.Add(new Vault(vault));
            }
            return res;
        }

        /// <summary>
        /// String.Compare here is culture-sensitive and case-sensitive; a null or non-Vault
        /// argument compares as equal (0).
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            Vault other = obj as Vault;
            if (other != null)
            {
                return String.Compare(this.Name, other.Name);
            }
            return 0;
        }
    }
}
