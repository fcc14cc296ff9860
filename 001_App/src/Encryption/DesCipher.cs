/*
 * Encrypts and decrypts strings, byte arrays and whole files with DES, deriving an 8-byte key from
 * a caller string through GetKeyBytes and using those same bytes as the IV. Strings travel as
 * Base64 text, while encrypted files carry an 80-byte trailer holding an MD5 fingerprint of the
 * key bytes and two marker bytes. RemoveTrailer strips that trailer before decryption, and
 * DecryptFileInPlace checks it before decrypting. The file methods write to a temporary path
 * beside the source, then replace the target and restore the source's creation and last-write
 * times. The string helpers return their input on failure and most byte helpers return null, but
 * EncryptBytes lets exceptions propagate.
 */
namespace Encryption {
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal class DesCipher {
        /// <summary>
        /// Size of the block appended by CreateTrailer and removed by RemoveTrailer; trailer
        /// indexes 78 and 79 are its last two bytes.
        /// </summary>
        private const int TrailerLength = 80;
        /// <summary>
        /// MarkerX must sit second to last and MarkerY last for a block to count as a trailer.
        /// </summary>
        private const byte MarkerX = 88;
        private const byte MarkerY = 89;

        private static string GetResourceString(int id) {
            return StringTable.ResourceStrings.GetString(id);
        }

        /// <summary>
        /// Pads the key with the resource string until it has at least 10 characters, then keeps
        /// only the first 8. A 3-character key is padded, while a 12-character key is cut to its
        /// first 8, so any keys sharing their first 8 characters give identical key bytes.
        /// </summary>
        private static byte[] GetKeyBytes(string key) {
            while (key.Length < 10) {
                key = key + GetResourceString(132984);
            }
            key = key.Substring(0, 8);
            return Encoding.UTF8.GetBytes(key);
        }

        internal static string EncryptString(string plainText, string key) {
            try {
                byte[] keyBytes = GetKeyBytes(key);
                // The key bytes double as the IV, so encryption and decryption only need the key
                // string to agree.
                byte[] iv = keyBytes;
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateEncryptor(keyBytes, iv), CryptoStreamMode.Write);
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                return Convert.ToBase64String(memoryStream.ToArray());
            } catch {
                return plainText;
            }
        }

        /// <summary>
        /// Unlike EncryptString, this method has no try block, so exceptions reach the caller, and
        /// no trailer is appended.
        /// </summary>
        internal static byte[] EncryptBytes(byte[] data, string key) {
            byte[] keyBytes = GetKeyBytes(key);
            byte[] iv = keyBytes;
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            ICryptoTransform encryptor = des.CreateEncryptor(keyBytes, iv);
            byte[] result;
            using (MemoryStream memoryStream = new MemoryStream()) {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write)) {
                    cryptoStream.Write(data, 0, data.Length);
                    cryptoStream.FlushFinalBlock();
                    result = memoryStream.ToArray();
                }
            }
            return result;
        }

        internal static string DecryptString(string cipherText, string key) {
            try {
                byte[] keyBytes = GetKeyBytes(key);
                byte[] iv = keyBytes;
                byte[] data = Convert.FromBase64String(cipherText);
                // Strips a trailer only when the decoded bytes end in the two marker bytes and
                // exceed 80 bytes; EncryptString output normally passes through untouched.
                data = RemoveTrailer(data);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(keyBytes, iv), CryptoStreamMode.Write);
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(memoryStream.ToArray());
            } catch {
                return cipherText;
            }
        }

        internal static byte[] DecryptBytes(string base64Text) {
            try {
                byte[] keyBytes = GetKeyBytes("");
                byte[] iv = keyBytes;
                byte[] data = Convert.FromBase64String(base64Text);
                data = RemoveTrailer(data);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(keyBytes, iv), CryptoStreamMode.Write);
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                return memoryStream.ToArray();
            } catch (Exception ex) {
                ErrorReporter.ErrorReporter.SXVJljulRxE(ex.Message);
                return null;
            }
        }

        internal static byte[] DecryptStreamBytes(byte[] data) {
            data = RemoveTrailer(data);
            try {
                byte[] keyBytes = GetKeyBytes("");
                byte[] iv = keyBytes;
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(keyBytes, iv), CryptoStreamMode.Write);
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                return memoryStream.ToArray();
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Counterpart of EncryptBytes for a caller-supplied key; any failure yields null.
        /// </summary>
        internal static byte[] DecryptBytesWithKey(byte[] data, string key) {
            data = RemoveTrailer(data);
            try {
                byte[] keyBytes = GetKeyBytes(key);
                byte[] iv = keyBytes;
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(keyBytes, iv), CryptoStreamMode.Write);
                cryptoStream.Write(data, 0, data.Length);
                cryptoStream.FlushFinalBlock();
                return memoryStream.ToArray();
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Returns the same array when there is no trailer, and a shorter copy otherwise. For
        /// example, a 96-byte array ending in MarkerX then MarkerY becomes its first 16 bytes.
        /// </summary>
        private static byte[] RemoveTrailer(byte[] data) {
            if (data.Length <= TrailerLength) {
                return data;
            }
            if (data[data.Length - 1] != MarkerY) {
                return data;
            }
            if (data[data.Length - 2] != MarkerX) {
                return data;
            }
            byte[] result = new byte[data.Length - TrailerLength];
            Array.Copy(data, result, result.Length);
            return result;
        }

        /// <summary>
        /// Builds the file trailer from the key bytes rather than the file content, so it
        /// fingerprints the key used.
        /// </summary>
        private static byte[] CreateTrailer(byte[] data) {
            Random random = new Random();
            byte[] trailer = new byte[TrailerLength];
            for (int i = 0; i < trailer.Length; i++) {
                // Random.Next excludes its upper bound, so the filler bytes range from 1 to 126.
                trailer[i] = (byte)random.Next(1, 127);
            }
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(data);
            int hashIndex = 0;
            // Writes MD5 bytes to the even positions 10 through 78 and cycles through the 16 hash
            // bytes. Positions 10 to 40 get hash bytes 0 to 15, 42 to 72 repeat them, and 74, 76
            // and 78 get bytes 0, 1 and 2.
            for (int position = 10; position < trailer.Length; position += 2) {
                trailer[position] = hash[hashIndex];
                hashIndex++;
                if (hashIndex >= hash.Length) {
                    hashIndex = 0;
                }
            }
            // Overwrites the hash byte just placed at 78, so only positions 10 through 76 keep the
            // fingerprint.
            trailer[78] = MarkerX;
            trailer[79] = MarkerY;
            return trailer;
        }

        /// <summary>
        /// Compares only the even positions that CreateTrailer filled from the hash, ignoring the
        /// random bytes. Index 78 holds MarkerX in both arrays, so the real test is positions 10 to
        /// 76.
        /// </summary>
        private static bool TrailerMatches(byte[] first, byte[] second) {
            for (int position = 10; position < TrailerLength; position += 2) {
                if (first[position] != second[position]) {
                    return false;
                }
            }
            return true;
        }

        internal static string EncryptFileInPlace(string sourcePath, string targetPath, string key) {
            if (!File.Exists(sourcePath)) {
                return GetResourceString(89152);
            }
            // Timestamps are read before anything is written so they can be put back on the target
            // afterwards.
            DateTime creationTime = File.GetCreationTime(sourcePath);
            DateTime lastWriteTime = File.GetLastWriteTime(sourcePath);
            string result = "";
            // Writing to a temporary file first lets sourcePath and targetPath be the same path.
            // The original is only replaced after the write succeeds.
            string tempPath = sourcePath + GetResourceString(132994);
            if (File.Exists(tempPath)) {
                File.Delete(tempPath);
            }
            byte[] keyBytes = GetKeyBytes(key);
            byte[] iv = keyBytes;
            byte[] trailer = CreateTrailer(keyBytes);
            ErrorReporter.ErrorReporter reporter = new ErrorReporter.ErrorReporter();
            byte[] content = (byte[])reporter.ReadAllBytes(sourcePath);
            if (content.Length < 10) {
                return GetResourceString(133008);
            }
            // Either marker byte at the end is enough to refuse the file as already encrypted;
            // this is stricter than RemoveTrailer, which needs both.
            if (content[content.Length - 1] == MarkerY || content[content.Length - 2] == MarkerX) {
                return GetResourceString(133024);
            }
            byte[] encrypted = null;
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            ICryptoTransform encryptor = des.CreateEncryptor(keyBytes, iv);
            using (MemoryStream memoryStream = new MemoryStream()) {
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write)) {
                    cryptoStream.Write(content, 0, content.Length);
                    cryptoStream.FlushFinalBlock();
                    encrypted = memoryStream.ToArray();
                }
            }
            // The output is the ciphertext followed directly by the 80 trailer bytes, which is the
            // layout DecryptFileInPlace expects.
            byte[] output = new byte[encrypted.Length + TrailerLength];
            encrypted.CopyTo(output, 0);
            trailer.CopyTo(output, output.Length - TrailerLength);
            bool written = reporter.SaveBytes(tempPath, output);
            // An empty result string means SaveBytes reported failure, and the temporary file is
            // then removed.
            if (written) {
                result = GetResourceString(26982);
                if (File.Exists(targetPath)) {
                    File.Delete(targetPath);
                }
                File.Move(tempPath, targetPath);
                File.SetCreationTime(targetPath, creationTime);
                File.SetLastWriteTime(targetPath, lastWriteTime);
            } else if (File.Exists(tempPath)) {
                File.Delete(tempPath);
            }
            return result;
        }

        internal static string DecryptFileInPlace(string sourcePath, string targetPath, string key) {
            if (!File.Exists(sourcePath)) {
                return GetResourceString(89152);
            }
            DateTime creationTime = File.GetCreationTime(sourcePath);
            DateTime lastWriteTime = File.GetLastWriteTime(sourcePath);
            string result = "";
            string tempPath = sourcePath + GetResourceString(132994);
            if (File.Exists(tempPath)) {
                File.Delete(tempPath);
            }
            byte[] keyBytes = GetKeyBytes(key);
            byte[] iv = keyBytes;
            byte[] expectedTrailer = CreateTrailer(keyBytes);
            ErrorReporter.ErrorReporter reporter = new ErrorReporter.ErrorReporter();
            byte[] content = (byte[])reporter.ReadAllBytes(sourcePath);
            // A file shorter than the trailer cannot hold one, and the check also keeps the
            // trailer copy below within bounds.
            if (content.Length < TrailerLength) {
                return GetResourceString(133008);
            }
            byte[] trailer = new byte[TrailerLength];
            for (int i = 0; i < TrailerLength; i++) {
                trailer[i] = content[content.Length - TrailerLength + i];
            }
            if (trailer[79] != MarkerY || trailer[78] != MarkerX) {
                return GetResourceString(89048);
            }
            // A mismatch here means the key's MD5 fingerprint differs from the one written at
            // encryption. That is reported as a status string before any decryption is tried.
            if (!TrailerMatches(trailer, expectedTrailer)) {
                return GetResourceString(133044);
            }
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(keyBytes, iv), CryptoStreamMode.Write);
            // Only the bytes before the trailer are decrypted. A padding or data error thrown by
            // CryptoStream is not caught in this method.
            cryptoStream.Write(content, 0, content.Length - TrailerLength);
            cryptoStream.FlushFinalBlock();
            bool written = reporter.SaveBytes(tempPath, memoryStream.ToArray());
            if (written) {
                result = GetResourceString(26982);
                if (File.Exists(targetPath)) {
                    File.Delete(targetPath);
                }
                // Same temporary-file swap as EncryptFileInPlace, restoring the timestamps
                // captured before the source was read.
                File.Move(tempPath, targetPath);
                File.SetCreationTime(targetPath, creationTime);
                File.SetLastWriteTime(targetPath, lastWriteTime);
            } else if (File.Exists(tempPath)) {
                File.Delete(tempPath);
            }
            return result;
        }
    }
}
