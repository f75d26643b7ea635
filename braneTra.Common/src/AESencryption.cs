/*
 * Encrypts and decrypts UTF-8 text with AES-256 in the provider's default CBC mode with PKCS7
 * padding. The key is the SHA-256 hash of a password that comes either from the constructor or
 * from AESKey.GetKey. Each public method checks the password, hashes it and hands the bytes to
 * EncryptRandomIV or DecryptRandomIV. The text methods use Base64 for the result, and the file
 * methods write or read raw bytes. Every encryption uses a new random IV and writes it in front of
 * the ciphertext, and decryption splits that 16-byte prefix off again.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace braneTra.Common
{
    public class AESencryption
    {
        private String strPassword;
        /// <summary>
        /// Length of the IV prefix in bytes; it equals the 128-bit block size set on the cipher.
        /// </summary>
        static int IV_LENGTH = 16;

        public AESencryption()
        {
            AESKey key = new AESKey();
            strPassword = key.GetKey();
        }

        public AESencryption(string password)
        {
            strPassword = password;
        }

        public String EncryptTextRandomIV(String value)
        {
            if (String.IsNullOrEmpty(strPassword))
            {
                throw new Exception("Password should not be empty");
            }
            if (String.IsNullOrEmpty(value))
            {
                throw new Exception("Value should not be empty");
            }
            byte[] bytesToBeEncrypted = Encoding.UTF8.GetBytes(value);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(strPassword);
            // SHA-256 turns a password of any length into exactly 32 bytes, the length a 256-bit
            // AES key needs. Decryption can rebuild the key only because every method derives it
            // the same way.
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            // Example: a 5-byte value pads to one 16-byte block, so the output is 16 IV bytes plus
            // 16 ciphertext bytes, which is 32 bytes or 44 Base64 characters.
            return Convert.ToBase64String(EncryptRandomIV(bytesToBeEncrypted, passwordBytes));
        }

        public String DecryptTextRandomIV(String value)
        {
            if (String.IsNullOrEmpty(strPassword))
            {
                throw new Exception("Password should not be empty");
            }
            if (String.IsNullOrEmpty(value))
            {
                throw new Exception("Value should not be empty");
            }
            // Input must be Base64 in the layout made by EncryptTextRandomIV; text that is not
            // valid Base64 throws FormatException before any decryption.
            byte[] bytesToBeDecrypted = Convert.FromBase64String(value);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(strPassword);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesDecrypted = DecryptRandomIV(bytesToBeDecrypted, passwordBytes);

            return Encoding.UTF8.GetString(bytesDecrypted);
        }

        public void EncryptFileAndWriteRandomIV(String inputdata, String outputFile)
        {
            if (String.IsNullOrEmpty(strPassword))
            {
                throw new Exception("Password should not be empty");
            }

            // Unlike the text methods, inputdata is not checked for empty; an empty string still
            // produces the 16 IV bytes plus one full padding block, 32 bytes in all.
            byte[] bytesToBeEncrypted = System.Text.Encoding.UTF8.GetBytes(inputdata);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(strPassword);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesEncrypted = EncryptRandomIV(bytesToBeEncrypted, passwordBytes);

            File.WriteAllBytes(outputFile, bytesEncrypted);

        }
        public string StringEncryptFileAndWriteRandomIV(String inputdata, String outputFile)
        {
            if (String.IsNullOrEmpty(strPassword))
            {
                throw new Exception("Password should not be empty");
            }

            byte[] bytesToBeEncrypted = System.Text.Encoding.UTF8.GetBytes(inputdata);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(strPassword);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesEncrypted = EncryptRandomIV(bytesToBeEncrypted, passwordBytes);

            File.WriteAllBytes(outputFile, bytesEncrypted);

            // Returns the bytes just written to the file, encoded as Base64, so the caller gets
            // both the file and a text copy.
            return Convert.ToBase64String(bytesEncrypted);
        }

        public String DecryptFileAndReadRandomIV(String inputFile)
        {
            if (String.IsNullOrEmpty(strPassword))
            {
                throw new Exception("Password should not be empty");
            }

            // The file must hold the IV-then-ciphertext layout written by the encrypt-to-file
            // methods.
            byte[] bytesToBeDecrypted = File.ReadAllBytes(inputFile);
            byte[] passwordBytes = System.Text.Encoding.UTF8.GetBytes(strPassword);
            passwordBytes = SHA256.Create().ComputeHash(passwordBytes);

            byte[] bytesDecrypted = DecryptRandomIV(bytesToBeDecrypted, passwordBytes);

            return System.Text.Encoding.UTF8.GetString(bytesDecrypted);

        }

        private byte[] EncryptRandomIV(byte[] bytesToBeEncrypted, byte[] passwordBytes)
        {

            byte[] encryptedBytes = null;

            try
            {

                // Each new provider has its own random IV, so encrypting the same text twice gives
                // different output.
                var cypher = new AesCryptoServiceProvider();

                cypher.BlockSize = 128;

                cypher.KeySize = 256;

                cypher.Padding = PaddingMode.PKCS7;

                cypher.Key = passwordBytes;

                using (var encryptor = cypher.CreateEncryptor(cypher.Key, cypher.IV))
                {

                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The IV is written ahead of the ciphertext so decryption can recover it.
                        ms.Write(cypher.IV, 0, IV_LENGTH);

                        using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                        {

                            cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);

                            // FlushFinalBlock writes the padded last block; the stream is read
                            // with ToArray only after the CryptoStream has closed.
                            cs.FlushFinalBlock();
                        }

                        encryptedBytes = ms.ToArray();
                    }

                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return encryptedBytes;
        }



        private byte[] DecryptRandomIV(byte[] bytesToBeDecrypted, byte[] passwordBytes)
        {

            byte[] decryptedBytes = null;

            try
            {

                var cypher = new AesCryptoServiceProvider();

                cypher.BlockSize = 128;

                cypher.KeySize = 256;

                cypher.Padding = PaddingMode.PKCS7;

                // The IV is taken from the first 16 bytes; input shorter than that makes the copy
                // throw.
                cypher.IV = getIV(bytesToBeDecrypted);

                bytesToBeDecrypted = removeTagAndIV(bytesToBeDecrypted);
                cypher.Key = passwordBytes;

                using (var decryptor = cypher.CreateDecryptor(cypher.Key, cypher.IV))
                {

                    // TransformFinalBlock decrypts and removes the PKCS7 padding in one call; a
                    // wrong password or damaged data usually fails here with a
                    // CryptographicException.
                    decryptedBytes = decryptor.TransformFinalBlock(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);

                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return decryptedBytes;
        }
        /// <summary>
        /// Returns everything after the 16-byte IV prefix, which is the ciphertext alone.
        /// </summary>
        private static byte[] removeTagAndIV(byte[] arr)
        {
            byte[] removed_array = new byte[arr.Length - IV_LENGTH];
            System.Array.Copy(arr, IV_LENGTH, removed_array, 0, arr.Length - IV_LENGTH);
            return removed_array;
        }
        private static byte[] getIV(byte[] arr)
        {
            byte[] iv_array = new byte[IV_LENGTH];
            System.Array.Copy(arr, 0, iv_array, 0, IV_LENGTH);
            return iv_array;
        }
    }
}
