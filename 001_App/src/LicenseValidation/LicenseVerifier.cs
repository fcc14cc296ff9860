/*
 * Checks a license key against a code in one of two ways. ValidateLicense cleans the key and then
 * verifies it as a Base64 RSA PKCS#1 signature over the upper-cased code. The public key XML for
 * that check is the system identifier joined with a suffix that depends on the startup stage.
 * ValidateKeyParts cleans the key in a similar way, passes it through a string transform and
 * compares the result with the code. Most text constants come from LookupString by numeric id, and
 * most framework calls go through small static wrappers that take object arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace LicenseValidation
{
    partial class LicenseVerifier
    {
        /// <summary>
        /// Returns one of two looked-up strings. Only a StartupStage of exactly 1 selects the
        /// first; any other value selects the second. ValidateLicense appends the result to the
        /// system identifier to build the public key XML, so the stage at call time decides which
        /// key the signature must match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private string
        GetKeySuffix()
        {
            if (AppHelpers.ShellHelper.StartupStage == 1)
            {
                return (String)LookupString(457276);
            }

            return (String)LookupString(457524);
        }

        /// <summary>
        /// Returns false on any exception, such as bad Base64 or malformed key XML, so callers
        /// cannot tell a malformed key from a wrong signature. The data is encoded as ASCII before
        /// hashing, and Encoding.ASCII turns non-ASCII characters into '?'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool
        VerifySignature(string signatureText, string data, string publicKeyXml)
        {
            try
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

                try
                {
                    // FromXmlString replaces the provider's own generated key with the supplied
                    // public key. It throws on malformed XML, and the outer catch turns that into
                    // false.
                    ImportPublicKey(rsa, publicKeyXml);

                    RSAPKCS1SignatureDeformatter deformatter = new RSAPKCS1SignatureDeformatter(rsa);
                    ConfigureHashAlgorithm(deformatter, LookupString(457770));

                    byte[] signature = (byte[])DecodeBase64(signatureText);
                    SHA256Managed sha = new SHA256Managed();
                    // The SHA-256 hash must be computed over exactly the bytes the signer hashed.
                    // Any change in encoding or case makes verification fail.
                    byte[] hash = (byte[])ComputeHashBytes(sha, EncodeText(GetAsciiEncoding(), data));

                    return VerifySignatureBytes(deformatter, hash, signature);
                }
                finally
                {
                    // The finally block disposes the provider on both the success path and the
                    // exception path.
                    if (rsa != null)
                    {
                        DisposeObject(rsa);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Applies the first two replacements to the whole key. Four more run only when the result
        /// still contains '['. The bracket replacements at 69 and 71 produce the same strings that
        /// 64 and 65 remove. Because the bracket step runs last, those strings survive in the
        /// output; running it first would let 64 and 65 rewrite them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string
        NormalizeKey(string key)
        {
            key = (String)ReplaceText(key, LookupString(19800), LookupString(4218));
            key = (String)ReplaceText(key, LookupString(31888), LookupString(71156));

            if (FindCharIndex(key, '[') != -1)
            {
                key = (String)ReplaceText(key, LookupString(457786), LookupString(19800));
                key = (String)ReplaceText(key, LookupString(457800), LookupString(4176));
                key = (String)ReplaceText(key, LookupString(457812), LookupString(31888));
                key = (String)ReplaceText(key, LookupString(457824), LookupString(2652));
            }

            return key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool
        ValidateLicense(string code, string key)
        {
            // Splits the key only when it contains the looked-up separator. The key is replaced
            // only when the split yields exactly one part; otherwise it is left unchanged.
            if (FindTextIndex(key, LookupString(3132)) != -1)
            {
                List<String> parts = ValueComparison.TextFileHelper.SplitKeyParts(key);
                if (CountItems(parts) == 1)
                {
                    key = parts[0];
                }
            }

            // Drops everything from the first '-', so "ABC-DEF" becomes "ABC". ValidateKeyParts
            // does the opposite and keeps the segment after the hyphen.
            if (FindCharIndex(key, '-') != -1)
            {
                key = (String)RemoveFrom(key, FindCharIndex(key, '-'));
            }

            if (StartsWithText(key, LookupString(457838)))
            {
                // Drops the first two characters whenever the key starts with the looked-up
                // prefix.
                key = (String)SkipChars(key, 2);
            }

            // Replace removes every occurrence of the marker, not just the trailing one. A key
            // without the marker gets the other looked-up string appended instead.
            if (EndsWithText(key, LookupString(457846)))
            {
                key = (String)ReplaceText(key, LookupString(457846), "");
            }
            else
            {
                key = (String)ConcatText(key, LookupString(4318));
            }

            key = NormalizeKey(key);

            // Upper-casing the code means a caller's lower-case input is verified against signed
            // upper-case data.
            return VerifySignature(key, (String)ToUpperText(code), (String)ConcatText(GetSystemIdentifier(), GetKeySuffix()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool
        ValidateKeyParts(string code, string key)
        {
            if (FindTextIndex(key, LookupString(3132)) != -1)
            {
                List<String> parts = ValueComparison.TextFileHelper.SplitKeyParts(key);
                if (CountItems(parts) == 1)
                {
                    key = parts[0];
                }
            }

            // "A-B-C" keeps "B". A key without '-' yields one segment and stays whole.
            string[] segments = (string[])SplitText(key, new char[] { '-' });
            if (segments.Length >= 2)
            {
                key = segments[1];
            }

            if (EndsWithText(key, LookupString(457858)))
            {
                key = (String)ReplaceText(key, LookupString(457858), "");
            }
            else
            {
                key = (String)ConcatText(key, LookupString(9084));
            }

            key = NormalizeKey(key);
            // The cleaned key is transformed with a looked-up argument. The result is then
            // compared with the code using ordinal, case-sensitive equality, and the code is not
            // upper-cased here.
            key = (String)ApplyTextTransform(key, LookupString(444534));

            return AreStringsEqual(code, key);
        }

        /// <summary>
        /// Counts positions where both strings hold the same character, up to the shorter length.
        /// For "ABCD" and "ABXDZ", the length is 4 and positions 0, 1 and 3 match, so it returns 3.
        /// A null argument throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int
        CountMatchingChars(string first, string second)
        {
            int matches = 0;
            int length = GetMinimum(GetLength(first), GetLength(second));

            for (int index = 0; index < length; index++)
            {
                if (AreStringsEqual(SubstringAt(first, index, 1), SubstringAt(second, index, 1)))
                {
                    matches++;
                }
            }

            return matches;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseVerifier()
        {
            InitializeKeys();
        }

        /// <summary>
        /// The runtime runs the static constructor once, before the type is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LicenseVerifier()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Returns object, so callers cast the result to string or pass it to wrappers that cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImportPublicKey(object c, object d)
        {
            ((AsymmetricAlgorithm)c).FromXmlString((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConfigureHashAlgorithm(object c, object d)
        {
            ((AsymmetricSignatureDeformatter)c).SetHashAlgorithm((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecodeBase64(object c)
        {
            // Convert.FromBase64String throws FormatException on invalid input, and
            // VerifySignature catches it.
            return Convert.FromBase64String((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAsciiEncoding()
        {
            return Encoding.ASCII;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncodeText(object c, object d)
        {
            return ((Encoding)c).GetBytes((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHashBytes(object c, object d)
        {
            return ((HashAlgorithm)c).ComputeHash((byte[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool VerifySignatureBytes(object c, object d, object e)
        {
            return ((AsymmetricSignatureDeformatter)c).VerifySignature((byte[])d, (byte[])e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            // string.Replace throws when the old value is empty or null.
            return ((string)c).Replace((string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindCharIndex(object c, char d)
        {
            // Returns -1 when the character is absent, which is the value the callers test for.
            return ((string)c).IndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindTextIndex(object c, object d)
        {
            // IndexOf with a string argument uses culture-sensitive comparison.
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object c)
        {
            return ((List<string>)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object c, int d)
        {
            // Keeps only the characters before index d.
            return ((string)c).Remove(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SkipChars(object c, int d)
        {
            // Throws when d exceeds the string length.
            return ((string)c).Substring(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object c)
        {
            // ToUpper uses the current culture, so the hashed bytes can vary with the culture
            // setting.
            return ((string)c).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSystemIdentifier()
        {
            // The returned text forms the start of the public key XML in ValidateLicense.
            return StringLookup.ResourceStrings3.LoadLabelText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object c, object d)
        {
            // Adjacent separators produce empty segments, and a string without any separator comes
            // back as a single segment.
            return ((string)c).Split((char[])d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyTextTransform(object c, object d)
        {
            return SecureCodec.StringCipher.DecryptString(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            // C# string == compares ordinally, and two nulls compare equal.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object c)
        {
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMinimum(int c, int d)
        {
            return Math.Min(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringAt(object c, int d, int e)
        {
            return ((string)c).Substring(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeKeys()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
