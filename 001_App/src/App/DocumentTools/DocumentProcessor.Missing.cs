using System.Runtime.CompilerServices;

namespace App.DocumentTools
{
	// The encoding check that ReadNormalizedText calls, written from its caller.
	internal partial class DocumentProcessor
	{
		/// <summary>
		/// True when the text read with one encoding came through whole: it is there and holds no
		/// replacement character (U+FFFD), which a decoder puts where bytes don't fit its encoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsDecodedWhole(string text)
		{
			return text != null && text.IndexOf('\uFFFD') == -1;
		}
	}
}
