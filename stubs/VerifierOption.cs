// Stand-in for the framework's verifier options, which are not in this repo.
namespace Torritix.Client.Framework.Security.Interfaces
{
    [Flags]
    public enum VerifierOption
    {
        AllowExpiredCerts = 1,
        EnableCertRevocation = 2,
    }
}
