// Stand-in for the framework's certificate verifier, which is not in this repo.
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Torritix.Client.Framework.Security.Interfaces;

namespace Torritix.Client.Framework.Security
{
    /// <summary>
    /// Accepts a certificate whose chain builds to a root whose key hash is pinned, or, when
    /// system roots are trusted, to a root the machine trusts.
    /// </summary>
    public class SslCertVerifier : ISslCertVerifier
    {
        private readonly VerifierOption _options;
        private readonly bool _trustSystemRoots;

        public SslCertVerifier(VerifierOption options, bool trustSystemRoots)
        {
            _options = options;
            _trustSystemRoots = trustSystemRoots;
        }

        public SubjectPublicKeyInfoHashes TrustedRootCerts { get; set; } = new SubjectPublicKeyInfoHashes();

        public bool Verify(X509Certificate2 certificate, X509Certificate2Collection intermediates)
        {
            using (var chain = new X509Chain())
            {
                chain.ChainPolicy.ExtraStore.AddRange(intermediates);
                chain.ChainPolicy.RevocationMode = _options.HasFlag(VerifierOption.EnableCertRevocation) ? X509RevocationMode.Online : X509RevocationMode.NoCheck;
                // The pins decide trust, so an unknown root does not fail the build.
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                if (_options.HasFlag(VerifierOption.AllowExpiredCerts))
                {
                    chain.ChainPolicy.VerificationFlags |= X509VerificationFlags.IgnoreNotTimeValid;
                }

                if (!chain.Build(certificate))
                {
                    return false;
                }

                X509Certificate2 root = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
                using (var sha256 = SHA256.Create())
                {
                    string hash = BitConverter.ToString(sha256.ComputeHash(SubjectPublicKeyInfo(root))).Replace("-", "").ToLowerInvariant();
                    return TrustedRootCerts.Contains(hash)
                        || (_trustSystemRoots && chain.ChainStatus.All(s => s.Status != X509ChainStatusFlags.UntrustedRoot));
                }
            }
        }

        /// <summary>
        /// The DER SubjectPublicKeyInfo of a certificate: the field after the optional [0] version
        /// and five more fields of TBSCertificate.
        /// </summary>
        private static byte[] SubjectPublicKeyInfo(X509Certificate2 certificate)
        {
            AsnReader tbsCertificate = new AsnReader(certificate.RawData, AsnEncodingRules.DER).ReadSequence().ReadSequence();
            if (tbsCertificate.PeekTag().HasSameClassAndValue(new Asn1Tag(TagClass.ContextSpecific, 0)))
            {
                tbsCertificate.ReadEncodedValue();
            }

            for (int i = 0; i < 5; i++)
            {
                tbsCertificate.ReadEncodedValue();
            }

            return tbsCertificate.ReadEncodedValue().ToArray();
        }
    }
}
