/*
 * Tests DPAPIManager by encrypting text with one entropy value and then decrypting it. Decrypting
 * with the same entropy must give back the clear text, and decrypting with other entropy must
 * throw CryptographicException. xUnit builds a new instance for each test, so the fields start
 * fresh every time.
 */
using System.Security.Cryptography;
using System.Text;
using Torritix.Client.Framework.Security;
using Xunit;

namespace Torritix.SaInsights.Agent.Plugin.Common.Tests
{
    public class DPAPIManagerTests
    {
        private readonly DPAPIManager _dpapi = new DPAPIManager();
        private readonly ListLog _log = new ListLog();
        private readonly SecureByteArray _entropy = new SecureByteArray(Encoding.UTF8.GetBytes("entropy"));
        private readonly byte[] _clearText = Encoding.UTF8.GetBytes("clear text");

        [Fact]
        public void RoundTripGivesBackTheClearText()
        {
            SecureByteArray cipher = _dpapi.EncryptDataUsingEntropy(new SecureByteArray(_clearText), _entropy, _log);
            // The cipher must differ from the clear text, so the round trip cannot pass by handing
            // back its input unchanged.
            Assert.NotEqual(_clearText, cipher.ToArray());
            Assert.Equal(_clearText, _dpapi.DecryptDataUsingEntropy(cipher, _entropy, _log).ToArray());
        }

        [Fact]
        public void DecryptingWithOtherEntropyThrows()
        {
            SecureByteArray cipher = _dpapi.EncryptDataUsingEntropy(new SecureByteArray(_clearText), _entropy, _log);
            var other = new SecureByteArray(Encoding.UTF8.GetBytes("other"));
            Assert.Throws<CryptographicException>(() => _dpapi.DecryptDataUsingEntropy(cipher, other, _log));
        }
    }
}
