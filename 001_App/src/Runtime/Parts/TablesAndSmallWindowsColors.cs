// The colour-text reader ColorGridApp.MainForm calls on ColorUtilities.ColorNormalizer (in no file), written from the
// helpers the class keeps for it (split, short parse, colour from R,G,B, the red fallback and its logged text).
using System;
using System.Drawing;

namespace ColorUtilities
{
    internal partial class ColorNormalizer
    {
        /// <summary>The colour of an "R,G,B" text ("255,128,0"); a text that is no such colour is logged and gives red.</summary>
        internal static Color ParseColor(object text)
        {
            try
            {
                string[] parts = (string[])ColorNormalizer.SplitString(text, new char[] { ',' });
                return ColorNormalizer.MakeColor(ColorNormalizer.ParseShort(parts[0]), ColorNormalizer.ParseShort(parts[1]), ColorNormalizer.ParseShort(parts[2]));
            }
            catch (Exception)
            {
                ColorNormalizer.LogMessage(ColorNormalizer.ConcatStrings(ColorNormalizer.localizedText, text));
                return ColorNormalizer.GetRedColor();
            }
        }
    }
}
