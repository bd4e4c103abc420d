/*
 * Checks that the pinning verifier accepts one root certificate and rejects another, each verified
 * alone with no intermediates.
 */
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace Torritix.SaInsights.Agent.Plugin.Common.Tests
{
    public class CertificatePinningHashesTests
    {
        [Theory]
        [InlineData("Entrust_Root_Certification_Authority_-_G2.pem", true)]
        [InlineData("ISRG_Root_X1.pem", false)]
        public void VerifierAcceptsOnlyThePinnedRoot(string file, bool accepted)
        {
            // Both files must exist under /etc/ssl/certs for this test to run.
            var certificate = new X509Certificate2(Path.Combine("/etc/ssl/certs", file));
            Assert.Equal(accepted, CertificatePinningHashes.CreateCertificateVerifier().Verify(certificate, new X509Certificate2Collection()));
        }
    }
}
