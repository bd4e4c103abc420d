/*
 * Builds a certificate verifier whose trusted roots are set to one pinned subject public key info
 * hash. Revocation checking is on and expired certificates are allowed.
 */
using Torritix.Client.Framework.Common;
using Torritix.Client.Framework.Security;
using Interfaces = Torritix.Client.Framework.Security.Interfaces;

namespace Torritix.SaInsights.Agent.Plugin.Common
{
    [Obsolete("Use the CertificatePinningHashes from the Common library instead.")]
    public static class CertificatePinningHashes
    {
        private static readonly string[] _entrustPublicKeyInfoHash =
        [
           "76ee8590374c715437bbca6bba6028eadde2dc6dbbb8c3f610e851f11d1ab7f5"
        ];

        public static Interfaces.ISslCertVerifier CreateCertificateVerifier()
        {
            // Each call returns a new verifier, so callers never share one instance.
            var sslCertVerifier = new SslCertVerifier(Interfaces.VerifierOption.AllowExpiredCerts | Interfaces.VerifierOption.EnableCertRevocation, false);
            sslCertVerifier.TrustedRootCerts = new SubjectPublicKeyInfoHashes
            {
                _entrustPublicKeyInfoHash,
            };

            return sslCertVerifier;
        }
    }
}
