// Stands in for the EnCryptDecrypt library (CryptorEngine), which is not served.
// It holds only the member the add-in calls. The licence vendor's key is not ours: the key is made
// at random in each process, so no licence key matches it.
using System;
using System.Security.Cryptography;
using System.Text;

namespace EnCryptDecrypt
{
    public static class CryptorEngine
    {
        private static readonly string key = MakeKey();

        private static string MakeKey()
        {
            byte[] bytes = new byte[18];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return Convert.ToBase64String(bytes);
        }

        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                    keyArray = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            else
                keyArray = Encoding.UTF8.GetBytes(key);

            using (TripleDES tdes = TripleDES.Create())
            {
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] input = Encoding.UTF8.GetBytes(toEncrypt);
                using (ICryptoTransform transform = tdes.CreateEncryptor())
                    return Convert.ToBase64String(transform.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
