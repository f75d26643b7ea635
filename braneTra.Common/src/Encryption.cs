/*
 * Protects files and strings with fixed built-in secrets using two layers: EncryptString runs
 * UTF-8 text through Rijndael in CBC mode and returns Base64, while EncryptFile DES-encrypts a
 * file's raw bytes. DecryptFile reverses both layers in one pass, so it expects a DES-encrypted
 * file whose plaintext is the Base64 output of EncryptString. GetLicenseInfo is built on
 * DecryptFile. Every method catches all exceptions, so failures show up as empty results or
 * partial output instead of thrown errors.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;


namespace braneTra.Common
{
    /// <summary>
    /// Encrypts and decrypts files and strings with a static password.
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// Binds to the kernel32 export RtlZeroMemory, which fills Length bytes at Destination with
        /// zeros, so this works only on Windows.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        public static extern bool ZeroMemory(IntPtr Destination, int Length);

        /// <summary>
        /// Returns the random 8-byte key of a fresh DES instance, with the bytes turned into
        /// characters through ASCII.
        /// </summary>
        public static string GenerateKey()
        {
            DESCryptoServiceProvider desCrypto =(DESCryptoServiceProvider)DES.Create();
            return ASCIIEncoding.ASCII.GetString(desCrypto.Key);
        }

        /// <summary>
        /// The path must contain a backslash. For "C:\lic\a.dat", sPath is "C:\lic\" and the
        /// sibling name is "C:\lic\decrypted_a.dat". Without a backslash, sPath is "" and Replace
        /// throws on the empty search string.
        /// </summary>
        public static string GetLicenseInfo(string sInputFilename)
        {
            string sPath = sInputFilename.Substring(0, sInputFilename.LastIndexOf(@"\") + 1);
            String sFileId = "decrypted_" + sInputFilename.Replace(sPath, "");
            String sFileName2 = sPath + sFileId;
            string sLic = DecryptFile(sInputFilename, sFileName2);
            // A failed decryption returns an empty string, so the caller gets "}" in that case.
            if (!sLic.EndsWith("}")) sLic = sLic + "}";
            File.Delete(sFileName2);
            return sLic;
        }


        /// <summary>
        /// DES needs an 8-byte key, and the same bytes also serve as the 8-byte DES IV.
        /// </summary>
        private const string passPhrase = "PHRASE00"; // must be 8 bytes
        /// <summary>
        /// Rijndael's default 128-bit block needs a 16-byte IV.
        /// </summary>
        private const string initVector = "IV_PLACEHOLDER16"; // must be 16 bytes
        /// <summary>
        /// PasswordDeriveBytes is asked for keysize / 8 bytes, which is 32 here.
        /// </summary>
        private const int keysize = 256; // can be 192 or 128

        public static void EncryptFile(string sInputFilename, string sOutputFilename)
        {
            FileStream fsInput = null;
            FileStream fsEncrypted = null;
            DESCryptoServiceProvider DES = null;
            CryptoStream cryptostream = null;
            ICryptoTransform desencrypt = null;
            try
            {
                fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);

                DES = new DESCryptoServiceProvider();
                DES.Key = ASCIIEncoding.ASCII.GetBytes(passPhrase);
                DES.IV = ASCIIEncoding.ASCII.GetBytes(passPhrase);
                desencrypt = DES.CreateEncryptor();
                cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);

                // The whole input is read into one buffer sized by the file length and written in
                // one call.
                byte[] bytearrayinput = new byte[fsInput.Length];
                fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
            }
            catch (Exception e)
            {}
            finally
            {
                // The crypto stream is closed before the output file so its final padded block is
                // flushed into the still-open file. If an exception occurs, the catch swallows it
                // and the output may be empty or truncated.
                if (cryptostream != null) cryptostream.Close();
                if (desencrypt != null) desencrypt.Dispose();
                if (DES != null) DES.Dispose();
                if (fsEncrypted != null) fsEncrypted.Close();
                if (fsInput != null) fsInput.Close();
            }
        }

        public static string EncryptString(string plainText)
        {
            string sEncrypted = string.Empty;
            PasswordDeriveBytes password = null;
            RijndaelManaged symmetricKey = null;
            ICryptoTransform encryptor = null;
            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            try
            {
                var initVectorBytes = Encoding.UTF8.GetBytes(initVector);
                var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

                // A null salt makes the derived key depend only on the passphrase, so
                // DecryptString can derive the same 32 bytes.
                password = new PasswordDeriveBytes(passPhrase, null);
                byte[] keyBytes = password.GetBytes(keysize / 8);
                symmetricKey = new RijndaelManaged();
                symmetricKey.Mode = CipherMode.CBC;

                encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                // FlushFinalBlock writes the padded last block into memoryStream before ToArray
                // reads it.
                cryptoStream.FlushFinalBlock();

                sEncrypted = Convert.ToBase64String(memoryStream.ToArray());
            }
            catch (Exception e) { }
            finally
            {
                if (cryptoStream != null) cryptoStream.Close();
                if (memoryStream != null) memoryStream.Close();
                if (password != null) password.Dispose();
                if (symmetricKey != null) symmetricKey.Dispose();
                if (encryptor != null) encryptor.Dispose();
            }

            // Stays empty if any step threw.
            return sEncrypted;
        }
        /// <summary>
        /// Decrypts the DES layer to text, then passes that text to DecryptString as Base64
        /// Rijndael ciphertext. Returns an empty string if the file is missing or either layer
        /// fails.
        /// </summary>
        public static string DecryptFile(string sInputFilename, string sOutputFilename)
        {
            string sDecrypted = string.Empty;
            DESCryptoServiceProvider DES = null;
            FileStream fsread = null;
            ICryptoTransform desdecrypt = null;
            CryptoStream cryptostreamDecr = null;
            try
            {
                DES = new DESCryptoServiceProvider();
                DES.Key = ASCIIEncoding.ASCII.GetBytes(passPhrase);
                DES.IV = ASCIIEncoding.ASCII.GetBytes(passPhrase);
                fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                desdecrypt = DES.CreateDecryptor();
                cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);
                string sRead = new StreamReader(cryptostreamDecr).ReadToEnd();
                sDecrypted = DecryptString(sRead);
            }
            catch (Exception e) { }
            finally
            {
                if (cryptostreamDecr != null) cryptostreamDecr.Close();
                if (desdecrypt != null) desdecrypt.Dispose();
                if (fsread != null) fsread.Close();
                if (DES != null) DES.Dispose();
            }

            return sDecrypted;
        }
        public static string DecryptString(string cipherText)
        {
            string sDecrypted = string.Empty;

            RijndaelManaged symmetricKey = null;
            ICryptoTransform decryptor = null;
            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            try
            {
                // The IV and key are derived exactly as in EncryptString so that its output can be
                // reversed.
                var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
                var cipherTextBytes = Convert.FromBase64String(cipherText);
                var basePassword = new PasswordDeriveBytes(passPhrase, null);
                var keyBytes = basePassword.GetBytes(keysize / 8);
                symmetricKey = new RijndaelManaged();
                symmetricKey.Mode = CipherMode.CBC;

                decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
                memoryStream = new MemoryStream(cipherTextBytes);
                cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
                // The buffer is sized to the ciphertext length because PKCS7 padding makes the
                // plaintext shorter than the ciphertext.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                sDecrypted = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            }
            catch (Exception e) { }
            finally
            {
                if (cryptoStream != null) cryptoStream.Dispose();
                if (symmetricKey != null) symmetricKey.Dispose();
                if (decryptor != null) decryptor.Dispose();
                if (cryptoStream != null) cryptoStream.Close();
                if (memoryStream != null) memoryStream.Close();
            }
            return sDecrypted;
        }
    }
}
