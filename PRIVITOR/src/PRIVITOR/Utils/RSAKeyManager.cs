using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using Microsoft.Win32;
using CyviRel.Web.Service.Structs;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// One instance per application, kept in application state; the RSA key pair behind it is read
    /// from or written to one machine-wide registry value, so every instance and process on the
    /// machine shares the same keys.
    /// </summary>
    public class RSAKeyManager
    {
        /// <summary>
        /// Accesses the key manager. Initializes it if it doesn't yet exist
        /// </summary>
        public static RSAKeyManager AccessKeyManager(HttpApplicationState application)
        {
            RSAKeyManager rsakm = null;
            // The static lock makes the lookup and the store one step, so two first requests
            // cannot each create and register a separate manager.
            lock (m_accessLock)
            {
                rsakm = (RSAKeyManager)application[KEYMANAGER_NAME_IN_APP_STATE];
                // The application state is kept in a static because Init later reads the
                // "Version" entry from it to build the registry path; it is set on every access,
                // so it is back after Uninit has cleared it.
                m_appState = application;
                if (rsakm == null)
                {
                    rsakm = new RSAKeyManager();

                    application[KEYMANAGER_NAME_IN_APP_STATE] = rsakm;
                }
            }

            return rsakm;
        }

        /// <summary>
        /// Retrieves the public key. Useful, since .NET marshals Strings, while RSAParameters are marshalled as structs, meaning PRIVITOR scripts
        /// have to know about the structure of RSAParameters struct.
        /// </summary>
        /// <returns>XML presentation of the public key</returns>
        public string GetPublicKeyAsXML()
        {
            String toReturn = "";
            lock (m_lock)
            {
                // Every public operation calls Init under m_lock, so the key pair is loaded or
                // created lazily on first use, and again after Uninit has cleared it.
                Init();
                toReturn = m_rsacp.ToXmlString(false); //only get public key
            }
            return toReturn;
        }

        /// <summary>
        /// Retrieves the public key. Useful, because it is easier to marshal than a raw RSAParameters object, since .NET handles the marshalling of RSAParameters structs therefore GARTANO scripts need to
        /// know the structure of the RSAParameters struct
        /// </summary>
        /// <returns>Public key</returns>
        public PublicKey GetPublicKey()
        {
            lock (m_lock)
            {
                Init();
                return new PublicKey(m_rsacp.ExportParameters(false));
            }
        }

        /// <summary>
        /// Decrypts encrypted data
        /// </summary>
        /// <param name="encrypedText">Base64 encoded string to decrypt</param>
        /// <param name="useOaep">Use Optimal Asymmetric Encryption padding - can't use with .NET framework 2 or less</param>
        /// <returns>Decrypted raw data</returns>
        public byte[] Decrypt(String encrypedText, Boolean useOaep)
        {
            byte[] plainText = null;
            lock (m_lock)
            {
                Init();
                // Throws FormatException on text that is not valid Base64; the provider throws
                // CryptographicException if the data was not encrypted with this key pair or used
                // the other padding mode.
                byte[] cypherText = Convert.FromBase64String(encrypedText);
                plainText = m_rsacp.Decrypt(cypherText, useOaep);
            }

            return plainText;
        }

        /// <summary>
        /// Decrypts encrypted data into a string
        /// </summary>
        /// <param name="encryptedText">Base64 encoded string to decrypt</param>
        /// <param name="useOaep">Use Optimal Asymmetric Encryption padding - can't use with .NET framework 2 or less</param>
        /// <returns>decrypted string</returns>
        public String DecryptString(String encryptedText, Boolean useOaep)
        {
            byte[] plainBytes = Decrypt(encryptedText, useOaep);
            // Decrypt and Encrypt return null only if the provider does, so this decodes the full
            // plaintext as UTF-8; the encrypting side has to have used UTF-8 as EncryptString
            // does.
            return Encoding.UTF8.GetString(plainBytes);
        }

        /// <summary>
        /// Encrypts raw data
        /// </summary>
        /// <param name="bytes">raw data to encrypt</param>
        /// <param name="useOaep">Use Optimal Asymmetric Encryption padding - can't use with .NET framework 2 or less</param>
        /// <returns>Base64 encoded encrypted text</returns>
        public String Encrypt(byte[] bytes, Boolean useOaep)
        {
            byte[] cypheredText = null;
            lock (m_lock)
            {
                Init();
                // RSA encrypts a single block: with a 2048-bit key the input is limited to about
                // 245 bytes with PKCS#1 v1.5 padding or 214 bytes with OAEP (SHA-1), and longer
                // input throws.
                cypheredText = m_rsacp.Encrypt(bytes, useOaep);
            }

            return Convert.ToBase64String(cypheredText);
        }

        /// <summary>
        /// Encrypts a string
        /// </summary>
        /// <param name="str">String to encrypt</param>
        /// <param name="useOaep">Use Optimal Asymmetric Encryption padding - can't use with .NET framework 2 or less</param>
        /// <returns>Base64 encoded encrypted text</returns>
        public String EncryptString(String str, Boolean useOaep)
        {            
            return Encrypt(Encoding.UTF8.GetBytes(str), useOaep);
        }

        /// <summary>
        /// Releases the provider and drops the key container on disk; the key pair stays cached in
        /// the registry, so the next Init reloads the same keys. The application state is cleared
        /// too, so a later Init needs AccessKeyManager to have stored it again.
        /// </summary>
        public void Uninit()
        {
            lock (m_lock)
            {
                if (m_rsacp == null)
                    return;

                //this will delete the key container key pair from disk
                m_rsacp.PersistKeyInCsp = false;
                m_rsacp.Clear();//clear lets go of the provider if not already done so

                m_rsacp = null;
                m_appState = null;
            }
        }

        /// <summary>
        /// Can't accesss state from another object unless you store it here.
        /// we are assuming that this static will be initialized by the first pendant before any other threads are run
        /// </summary>
        /// <returns></returns>
        private static HttpApplicationState GetAppState()
        {
            return m_appState;
        }

        /// <summary>
        /// Initialize the RSA key pair. Retrieve cached keys from registry or generate a new key pair if cached keys couldn't be found
        /// </summary>
        private void Init()
        {
            if (m_rsacp == null)
            {
                //key container to be stored in "C:/Documents and Settings/All Users/Application Data/Microsoft/Crypto/RSA/[SID]" as XML
                //these impede performance, would like to store with a static.. not possible with cspparameters
                CspParameters cspp = new CspParameters();
                // Provider type 1 is the RSA full provider; the key size comes from the
                // constructor below.
                cspp.ProviderType = 1;//indicates PROVIDER_TYPE_RSA_FULL, nothing about size of key...
                // Machine store so that the container does not depend on the profile of the
                // account running the service; NoPrompt keeps key access from showing any UI on a
                // server.
                cspp.Flags = CspProviderFlags.UseMachineKeyStore | CspProviderFlags.NoPrompt;//think this is default and is only place we can store keys

                // This may generate a fresh key pair in the container, but it is replaced below
                // whenever a cached pair exists in the registry.
                RSACryptoServiceProvider rsacp = new RSACryptoServiceProvider(2048, cspp);//2048 minimum... doesn't seem to matter

                // The path contains the "Version" entry from application state, so each version
                // keeps its own key pair; a null state or missing entry gives a wrong path or an
                // exception here.
                String regKey = "SOFTWARE\\Motive\\CyviRel\\" + GetAppState()["Version"] + "\\Server\\GARTANO\\Data";
                using (RegKey rk = RegistryHelper.OpenKey(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, regKey, RegistryHelper.RegSAM.AllAccess))
                {
                    if (rk == null)
                        throw new SystemException("Could not open registry key: '" + regKey + "'");


                    String rsaXMLParameters = rk.GetValue("PublicPrivateKey", "").ToString();
                    // An empty or missing value means no key pair is cached yet, and the freshly
                    // generated pair is written out, private part included, for later loads.
                    if (!String.IsNullOrEmpty(rsaXMLParameters))
                    {
                        rsacp.FromXmlString(rsaXMLParameters);
                        // A cached value without the private part could not decrypt, so it is
                        // rejected instead of being used.
                        if (rsacp.PublicOnly == true)
                        {
                            throw new SystemException();
                        }
                    }
                    else
                    {
                        rsaXMLParameters = rsacp.ToXmlString(true);//get public and private key 
                        rk.SetValue("PublicPrivateKey", rsaXMLParameters, RegistryValueKind.String);
                    }

                    // Assigned only after loading or saving succeeds, so a failure leaves m_rsacp
                    // null and the next call tries again.
                    m_rsacp = rsacp;
                }
            }
        }

        //static app variables
        private static object m_accessLock = new object();
        private static String KEYMANAGER_NAME_IN_APP_STATE = "RSAKeyManager";

        private static HttpApplicationState m_appState;

        //instance variables
        private object m_lock = new object();
        private RSACryptoServiceProvider m_rsacp;

        private RSAKeyManager()
        {

        }
    }
}
