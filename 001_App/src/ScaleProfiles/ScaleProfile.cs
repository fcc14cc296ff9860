/*
 * Builds a profile from a name, picking a category and three ratios by which of three looked-up
 * prefixes the name starts with.
 */
using System;

namespace ScaleProfiles
{
    partial class ScaleProfile
    {
        internal object Category;
        internal double WidthRatio;
        internal double HeightRatio;
        internal double DepthRatio;

        /// <summary>
        /// Category and WidthRatio defaults are set before the prefix checks run, and the prefix
        /// branches then override them.
        /// </summary>
        internal ScaleProfile(string name)
        {
            Category = GetResourceString(32922);
            WidthRatio = 1.67;

            // The prefixes are tested in this order and the first match wins; with no match the
            // defaults stay and HeightRatio and DepthRatio remain 0, as they also do when the
            // first prefix matches. A null name throws NullReferenceException in HasPrefix.
            if (HasPrefix(name, GetResourceString(32922)))
            {
                Category = GetResourceString(32922);
            }
            else if (HasPrefix(name, GetResourceString(32930)))
            {
                Category = GetResourceString(32930);
                WidthRatio = 1.25;
                HeightRatio = 1.25;
                DepthRatio = 0.625;
            }
            else if (HasPrefix(name, GetResourceString(32940)))
            {
                Category = GetResourceString(32940);
                WidthRatio = 1.12;
                HeightRatio = 1.0;
                DepthRatio = 0.8;
            }
        }

        internal static object GetResourceString(int id)
        {
            return Localization.StringTable.GetString(id);
        }

        internal static bool HasPrefix(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }
    }
}
