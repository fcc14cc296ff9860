/*
 * Builds Buffer from a level and a version, keeping prefix in Prefix. Buffer gets a level number,
 * the version's head, then each piece of its trailing run of digits, '-' and '.' re-encoded, with
 * short numeric pieces offset by 1000.
 */
using System.Collections.Generic;
using System;

namespace VersionParsing
{
    internal class VersionParser
    {
        internal object Prefix;

        internal object Buffer;

        internal bool HasPendingValue;

        internal VersionParser(string prefix, string version, int level)
        {
            Prefix = "";
            Buffer = "";
            // A positive level becomes 1, so Buffer starts with "101"; zero gives "100" and
            // negatives stay as given, so -3 gives "97".
            if (level > 0)
            {
                level = 1;
            }
            if (version == null)
            {
                version = "";
            }
            level += 100;
            Buffer = level.ToString();
            Prefix = prefix;
            int start = -1;
            // Scanning from the end leaves start at the trailing run's first index, or -1 if the
            // last character is outside that run.
            for (int index = version.Length - 1; index >= 0; index--)
            {
                char ch = version[index];
                if (!char.IsNumber(ch) && ch != '-' && ch != '.')
                {
                    break;
                }
                start = index;
            }
            if (start == -1)
            {
                Buffer += version;
                return;
            }
            string head = version.Remove(start);
            Buffer += head;
            string tail = version.Substring(start);
            List<string> parts = ValueComparison.TextFileHelper.SplitCharClasses(tail, true, true);
            for (int i = 0; i < parts.Count; i++)
            {
                string text = parts[i];
                if (text == LookupString(2652) || text == LookupString(31888))
                {
                    continue;
                }
                if (text.Length > 4)
                {
                    Buffer += text;
                    continue;
                }
                long number = Convert.ToInt64(text);
                // After the second separator token a number gains 100, so 7 becomes "1107" rather
                // than "1007".
                if (i > 0 && parts[i - 1] == LookupString(31888))
                {
                    number += 100L;
                }
                Buffer += (1000L + number).ToString();
            }
        }

        internal static string LookupString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
    }
}
