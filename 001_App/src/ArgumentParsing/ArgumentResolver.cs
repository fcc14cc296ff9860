/*
 * Hands a path to an outside parser, keeps the first three entries of the object array it returns,
 * and turns the lowercased third entry into a status code from 0 to 3.
 */
using System;

namespace ArgumentParsing
{
	internal class ArgumentResolver
	{
		/// <summary>
		/// Splits a file path into its folder, name and extension (the three values the status
		/// code and DataGridApp's reference refresh read).
		/// </summary>
		internal ArgumentResolver(string path)
		{
			this.argumentList = UnwrapValue(path);
			// The parser's result must be an object array of at least three entries; anything else
			// throws here, so no instance is created.
			this.firstValue = ((object[])this.argumentList)[0];
			this.secondValue = ((object[])this.argumentList)[1];
			this.thirdValue = ((object[])this.argumentList)[2];
		}

		internal int ComputeStatusCode()
		{
			// ToLower uses the current culture, and a null third entry throws; matching is exact
			// after lowercasing, and the first match wins.
			string text = (string)ToLowerText(((object[])this.argumentList)[2]);
			if (StringEquals(text, LookupString(23738)))
			{
				return 1;
			}
			if (StringEquals(text, LookupString(9458)))
			{
				return 2;
			}
			if (StringEquals(text, LookupString(20510)))
			{
				return 3;
			}
			return 0;
		}

		static ArgumentResolver()
		{
			InitializeTypeData();
		}

		internal static object UnwrapValue(object c)
		{
			return FileTools.FileHelper.ParseDirectorySpec(c);
		}

		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		internal static object LookupString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}

		internal static bool StringEquals(object c, object d)
		{
			return (string)c == (string)d;
		}

		internal static void InitializeTypeData()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}

		internal object firstValue;

		internal object secondValue;

		internal object thirdValue;

		internal object argumentList;
	}
}
