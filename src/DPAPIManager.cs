/*
 * Implements IDPAPIManager by wrapping DPAPIEncryptDecrypt: each call makes a fresh instance, sets
 * the given entropy, then encrypts or decrypts.
 */
using Torritix.Client.Framework.Common;
using Torritix.Client.Framework.Security;
using Torritix.Genoa.Agent.Plugin.Common.DCF6Interim;

namespace Torritix.SaInsights.Agent.Plugin.Common
{
    public class DPAPIManager : IDPAPIManager
    {
        public SecureByteArray EncryptDataUsingEntropy(SecureByteArray clearTextData, SecureByteArray entropyData, ILog log)
        {
            var encryptDecrypt = new DPAPIEncryptDecrypt();
            // Entropy is set before EncryptData so it goes into the protection, and a fresh
            // instance keeps one call's entropy out of another.
            encryptDecrypt.SetEntropy(entropyData);
            return encryptDecrypt.EncryptData(clearTextData);
        }

        public SecureByteArray DecryptDataUsingEntropy(SecureByteArray encryptedData, SecureByteArray entropyData, ILog log)
        {
            var encryptDecrypt = new DPAPIEncryptDecrypt();
            // Entropy that differs from the one used at encryption makes DPAPI decryption fail.
            encryptDecrypt.SetEntropy(entropyData);
            return encryptDecrypt.DecryptData(encryptedData);
        }
    }
}
