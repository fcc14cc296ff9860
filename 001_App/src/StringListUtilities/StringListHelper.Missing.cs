using System;
using System.Collections.Generic;

namespace StringListUtilities
{
    partial class StringListHelper
    {
        /// <summary>
        /// Splits the text at each occurrence of the separator text (SplitToList splits at single
        /// characters); with keepEmpty false, whitespace-only pieces are dropped as there.
        /// </summary>
        internal static List<string> SplitToListByText(object text, object separator, bool keepEmpty)
        {
            List<string> list = new List<string>();
            foreach (string s in ((string)text).Split(new string[] { (string)separator }, StringSplitOptions.None))
            {
                if (keepEmpty || s.Trim().Length != 0)
                {
                    list.Add(s);
                }
            }
            return list;
        }
    }
}
