// Stand-in for the framework's certificate verifier interface, which is not in this repo.
using System.Security.Cryptography.X509Certificates;

namespace Torritix.Client.Framework.Security.Interfaces
{
    public interface ISslCertVerifier
    {
        /// <summary>
        /// Returns true when the server's certificate, with the intermediates it sent, is trusted.
        /// </summary>
        bool Verify(X509Certificate2 certificate, X509Certificate2Collection intermediates);
    }
}
