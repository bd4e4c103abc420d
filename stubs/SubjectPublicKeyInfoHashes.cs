// Stand-in for the framework's set of pinned key hashes, which is not in this repo.
namespace Torritix.Client.Framework.Security
{
    /// <summary>
    /// Lower-case hex SHA-256 hashes of DER SubjectPublicKeyInfo.
    /// </summary>
    public class SubjectPublicKeyInfoHashes : HashSet<string>
    {
        public void Add(string[] hashes)
        {
            UnionWith(hashes);
        }
    }
}
