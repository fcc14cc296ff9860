/*
 * Encrypts, decrypts, signs and verifies strings with RSA, and applies a pair of fixed text
 * substitutions in both directions. Each RSA routine creates its own RSACryptoServiceProvider,
 * loads the caller's XML key into it and passes data through one-call wrappers that cast object
 * arguments to their real types. A finally block disposes the provider whether the work succeeds
 * or throws. Encryption uses the platform default encoding with PKCS#1 v1.5 padding, while
 * signatures hash UTF-8 bytes with SHA-256. Hash names and substitution strings come from a
 * numbered string table.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace SecureMessaging
{
    internal partial class CryptoHelper
    {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string EncryptString ( object text, object keyXml )
{
// Loading a fresh provider per call keeps keys from leaking between calls. PKCS#1 v1.5 padding
// limits the plaintext to the key size minus 11 bytes, so a 2048-bit key accepts at most 245
// encoded bytes. Longer text throws a CryptographicException.
RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(  ) ;
try
{
			ImportKeyXml(rsa, keyXml) ;
// Encoding.Default depends on the runtime and machine, and DecryptString decodes with the same
// call. Text encrypted under one default encoding may come back altered where the default differs.
byte[] plainBytes = ( byte[] ) GetEncodedBytes ( GetDefaultEncoding(), text ) ;
byte[] encryptedBytes = ( byte[] ) RsaEncrypt ( rsa, plainBytes, false ) ;
return ( string ) ToBase64 ( encryptedBytes ) ;
}
finally
{
// The provider is disposed even when key import or encryption throws, and the exception still
// reaches the caller.
if ( rsa != null )
{
DisposeObject ( rsa ) ;
}
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string DecryptString ( object encryptedText, object keyXml )
{
// Decryption needs the private key in keyXml, and encryptedText must be valid Base64 or the
// conversion throws.
RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(  ) ;
try
{
			ImportKeyXml(rsa, keyXml) ;
byte[] encryptedBytes = ( byte[] ) FromBase64 ( encryptedText ) ;
byte[] plainBytes = ( byte[] ) RsaDecrypt ( rsa, encryptedBytes, false ) ;
return ( string ) DecodeBytes ( GetDefaultEncoding(), plainBytes ) ;
}
finally
{
if ( rsa != null )
{
DisposeObject ( rsa ) ;
}
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string SignString ( object text, object keyXml )
{
RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(  ) ;
try
{
			ImportKeyXml(rsa, keyXml) ;
RSAPKCS1SignatureFormatter formatter = new RSAPKCS1SignatureFormatter ( rsa ) ;
// The name set here chooses the DigestInfo prefix written into the signature, so it must describe
// the hash computed below. VerifyStringSignature reads the same table entry.
SetSignatureHash ( formatter, LookupString ( 422518 ) ) ;
// UTF-8 keeps every character distinct in the hashed bytes, and matches ASCII for ASCII-only text.
// VerifyStringSignature hashes with the same encoding.
byte[] textBytes = ( byte[] ) GetEncodedBytes ( Encoding.UTF8, text ) ;
SHA256Managed sha = new SHA256Managed(  ) ;
byte[] hash = ( byte[] ) ComputeHashBytes ( sha, textBytes ) ;
// Signing needs the private key, and the signature is as long as the modulus. A 2048-bit key gives
// 256 bytes, which is 344 Base64 characters.
byte[] signature = ( byte[] ) CreateSignatureBytes ( formatter, hash ) ;
return ( string ) ToBase64 ( signature ) ;
}
finally
{
if ( rsa != null )
{
DisposeObject ( rsa ) ;
}
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool VerifyStringSignature ( object signatureText, object text, object keyXml )
{
// This outer catch turns every failure into false, so callers can't tell a mismatched signature
// from a bad key, malformed Base64 or an unknown hash name.
try
{
RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(  ) ;
try
{
			ImportKeyXml(rsa, keyXml) ;
RSAPKCS1SignatureDeformatter deformatter = new RSAPKCS1SignatureDeformatter ( rsa ) ;
SetVerifyHashAlgorithm ( deformatter, LookupString ( 422518 ) ) ;
byte[] signature = ( byte[] ) FromBase64 ( signatureText ) ;
SHA256Managed sha = new SHA256Managed(  ) ;
byte[] hash = ( byte[] ) ComputeHashBytes ( sha, GetEncodedBytes ( Encoding.UTF8, text ) ) ;
// Only the public key is needed here, and the check returns false on mismatch rather than
// throwing.
return VerifySignatureBytes ( deformatter, hash, signature ) ;
}
finally
{
if ( rsa != null )
{
DisposeObject ( rsa ) ;
}
}
}
catch ( Exception )
{
return false ;
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string EncodeText ( object text )
{
// Order matters. The first four steps move occurrences of four table strings to other strings, and
// the last two then reuse two of the vacated strings, 220530 and 98984, as replacements. Running
// those two first would let the opening steps rewrite their output.
text = ReplaceText ( text, LookupString ( 220530 ), LookupString ( 422534 ) ) ;
text = ReplaceText ( text, LookupString ( 3686 ), LookupString ( 422548 ) ) ;
text = ReplaceText ( text, LookupString ( 98984 ), LookupString ( 422560 ) ) ;
text = ReplaceText ( text, LookupString ( 7272 ), LookupString ( 422572 ) ) ;
text = ReplaceText ( text, LookupString ( 8370 ), LookupString ( 220530 ) ) ;
text = ReplaceText ( text, LookupString ( 106876 ), LookupString ( 98984 ) ) ;
return ( string ) text ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string CleanEncodedText ( object text )
{
// These steps mirror EncodeText in reverse. Occurrences of 220530 and 98984 are turned back first,
// before the later replacements create new ones.
text = ReplaceText ( text, LookupString ( 220530 ), LookupString ( 8370 ) ) ;
text = ReplaceText ( text, LookupString ( 98984 ), LookupString ( 106876 ) ) ;
// The four remaining reverse substitutions run only when the text contains a '['. Otherwise only
// the first two are undone.
if ( FindCharIndex ( text, '[' ) != - 1 )
{
text = ReplaceText ( text, LookupString ( 422534 ), LookupString ( 220530 ) ) ;
text = ReplaceText ( text, LookupString ( 422548 ), LookupString ( 3686 ) ) ;
text = ReplaceText ( text, LookupString ( 422560 ), LookupString ( 98984 ) ) ;
text = ReplaceText ( text, LookupString ( 422572 ), LookupString ( 7272 ) ) ;
}
return ( string ) text ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CryptoHelper (  )
{
// Every construction runs the instance bootstrap, after the static constructor has already run
// once.
InitializeInstance(  ) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static CryptoHelper ( )
{
// The runtime runs this once, before the first access to any static member, so the first helper
// call triggers the static bootstrap.
InitializeStatics(  ) ;
}

/// <summary>
/// FromXmlString replaces whatever key the new provider generated, and it throws a
/// CryptographicException on malformed key XML.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ImportKeyXml ( object algorithm, object keyXml )
{
((AsymmetricAlgorithm)algorithm).FromXmlString((string)keyXml) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDefaultEncoding (  )
{
return Encoding.Default ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEncodedBytes ( object encoding, object text )
{
return ((Encoding)encoding).GetBytes((string)text) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object RsaEncrypt ( object rsa, object data, bool useOaep )
{
return ((RSACryptoServiceProvider)rsa).Encrypt((byte[])data, useOaep) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ToBase64 ( object data )
{
return Convert.ToBase64String((byte[])data) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeObject ( object disposable )
{
((IDisposable)disposable).Dispose(  ) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object FromBase64 ( object text )
{
return Convert.FromBase64String((string)text) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object RsaDecrypt ( object rsa, object data, bool useOaep )
{
return ((RSACryptoServiceProvider)rsa).Decrypt((byte[])data, useOaep) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object DecodeBytes ( object encoding, object data )
{
return ((Encoding)encoding).GetString((byte[])data) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object LookupString ( int id )
{
// Every table id used in the class is resolved through this single call.
return ResourceProvider.StringTable.GetString ( id ) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSignatureHash ( object formatter, object hashName )
{
((AsymmetricSignatureFormatter)formatter).SetHashAlgorithm((string)hashName) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetAsciiEncoding (  )
{
return Encoding.ASCII ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ComputeHashBytes ( object algorithm, object data )
{
return ((HashAlgorithm)algorithm).ComputeHash((byte[])data) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateSignatureBytes ( object formatter, object hash )
{
return ((AsymmetricSignatureFormatter)formatter).CreateSignature((byte[])hash) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetVerifyHashAlgorithm ( object deformatter, object hashName )
{
((AsymmetricSignatureDeformatter)deformatter).SetHashAlgorithm((string)hashName) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool VerifySignatureBytes ( object deformatter, object hash, object signature )
{
return ((AsymmetricSignatureDeformatter)deformatter).VerifySignature((byte[])hash, (byte[])signature) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReplaceText ( object text, object oldValue, object newValue )
{
// string.Replace compares ordinally and swaps every non-overlapping match from left to right.
// Replacing "aa" in "aaa", for example, makes one substitution and gives the new value followed by
// "a".
return ((string)text).Replace((string)oldValue, (string)newValue) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int FindCharIndex ( object text, char value )
{
// The search is ordinal and returns -1 when the character is absent, which CleanEncodedText tests
// for.
return ((string)text).IndexOf(value) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeInstance (  )
{
StartupHost.Bootstrapper.Initialize(  ) ;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeStatics (  )
{
StaticInitializer.Bootstrapper.Initialize(  ) ;
}
}
}
