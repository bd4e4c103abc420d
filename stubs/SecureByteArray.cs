// Stand-in for the framework's secure byte array, which is not in this repo.
namespace Torritix.Client.Framework.Security
{
    public class SecureByteArray
    {
        private readonly byte[] _data;

        public SecureByteArray(byte[] data)
        {
            _data = (byte[])data.Clone();
        }

        public byte[] ToArray()
        {
            return (byte[])_data.Clone();
        }
    }
}
