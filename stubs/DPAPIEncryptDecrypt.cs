// Stand-in for the framework's interim DPAPI helper, which is not in this repo.
using System.Security.Cryptography;
using Torritix.Client.Framework.Security;

namespace Torritix.Genoa.Agent.Plugin.Common.DCF6Interim
{
    /// <summary>
    /// Protects data for the current user through ProtectedData, bound to the entropy set.
    /// </summary>
    public class DPAPIEncryptDecrypt
    {
        private byte[]? _entropy;

        public void SetEntropy(SecureByteArray entropy)
        {
            _entropy = entropy.ToArray();
        }

        public SecureByteArray EncryptData(SecureByteArray clearTextData)
        {
            return new SecureByteArray(ProtectedData.Protect(clearTextData.ToArray(), _entropy, DataProtectionScope.CurrentUser));
        }

        public SecureByteArray DecryptData(SecureByteArray encryptedData)
        {
            return new SecureByteArray(ProtectedData.Unprotect(encryptedData.ToArray(), _entropy, DataProtectionScope.CurrentUser));
        }
    }
}
