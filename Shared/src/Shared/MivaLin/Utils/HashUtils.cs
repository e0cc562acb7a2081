using System;
using System.Security.Cryptography;
using System.Text;

namespace Shared.MivaLin.Utils
{
    public static class HashUtils
    {
        /// <summary>
        /// HMAC-SHA512 of the data, keyed with the hex-decoded key, as upper-case hex.
        /// </summary>
        public static string HmacCalc(string data, string key)
        {
            var keyBytes = new byte[key.Length / 2];
            for (int i = 0; i < keyBytes.Length; i++)
            {
                keyBytes[i] = Convert.ToByte(key.Substring(i * 2, 2), 16);
            }
            using (var hmac = new HMACSHA512(keyBytes))
            {
                return BitConverter.ToString(hmac.ComputeHash(Encoding.ASCII.GetBytes(data))).Replace("-", "");
            }
        }
    }
}
