/*
 * Declares encryption and decryption of secure byte arrays with caller-supplied entropy, so
 * DPAPIManager can be swapped behind it.
 */
using Torritix.Client.Framework.Common;
using Torritix.Client.Framework.Security;

namespace Torritix.SaInsights.Agent.Plugin.Common
{
    public interface IDPAPIManager
    {
        SecureByteArray EncryptDataUsingEntropy(SecureByteArray clearTextData, SecureByteArray entropyData, ILog log);

        SecureByteArray DecryptDataUsingEntropy(SecureByteArray encryptedData, SecureByteArray entropyData, ILog log);
    }
}
