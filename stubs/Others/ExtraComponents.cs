// Stand-in for ExtraComponents, a helper library: the MD5 digest of a text as lower-case hex.
using System.Security.Cryptography;
using System.Text;

namespace ExtraComponents.Supports
{
    public static class MD5Helper
    {
        public static string Encrypt(string text)
        {
            using (var md5 = MD5.Create())
            {
                var hex = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }
}
