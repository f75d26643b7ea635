/*
 * Produces an HMAC-based one-time password: the counter becomes an 8-byte big-endian block, is
 * HMAC-SHA1 signed with the ASCII secret, and is truncated to a zero-padded decimal code.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace braneTra.Common
{
    public class HashedOneTimePassword
    {
        public static string GeneratePassword(string secret, long iterationNumber, int digits = 6)
        {
            byte[] counter = new byte[8];

            for (int i = counter.Length - 1; i >= 0; i--)
            {
                counter[i] = (byte)(iterationNumber & 0xFF);
                iterationNumber >>= 8;
            }

            byte[] hash = GetHMAC(Encoding.ASCII.GetBytes(secret), counter);

            // The low four bits of the last byte pick an offset from 0 to 15, and the 20-byte hash
            // always covers offset+3. Masking with 0x7f keeps binary non-negative; for example,
            // 1234 with 6 digits prints as "001234".
            int offset = hash[hash.Length - 1] & 0xF;

            int binary =
                ((hash[offset] & 0x7f) << 24) |
                ((hash[offset + 1] & 0xff) << 16) |
                ((hash[offset + 2] & 0xff) << 8) |
                (hash[offset + 3] & 0xff);

            int password = binary % (int)Math.Pow(10, digits);
            return password.ToString(new string('0', digits));
        }

        private static byte[] GetHMAC(byte[] key, byte[] counter)
        {
            HMACSHA1 hmac = new HMACSHA1(key, true);
            return hmac.ComputeHash(counter);
        }
    }
}
