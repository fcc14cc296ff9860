/*
 * Holds the shared colors, anchor combinations and fonts that forms apply to their controls, all
 * built once in the static constructor. The constructor first runs the resource and runtime
 * startup calls, then assigns each field, reading font family names from StringTable by id.
 * Because every value is created in the type initializer, any exception there, such as a failed
 * lookup or font creation, surfaces as TypeInitializationException on every later access to
 * ThemeStyles. Font fields are typed object, so callers must cast them to Font.
 */
using System.Runtime.CompilerServices;

namespace UiTheme
{
    internal partial class ThemeStyles
    {
        /// <summary>
        /// Every color is opaque, because ColorFromRgb goes through Color.FromArgb(r, g, b), which
        /// sets alpha to 255.
        /// </summary>
        internal static System.Drawing.Color PaleAzure;
        internal static System.Drawing.Color PaleCyan;
        internal static System.Drawing.Color LightCyan;
        internal static System.Drawing.Color SoftGreen;
        internal static System.Drawing.Color LightMagenta;
        /// <summary>
        /// Anchor values combine AnchorStyles flags with |. A control anchored Top | Right keeps
        /// its distance to the parent's top and right edges when the parent resizes.
        /// </summary>
        internal static System.Windows.Forms.AnchorStyles TopRightAnchor;
        internal static System.Windows.Forms.AnchorStyles BottomRightAnchor;
        internal static System.Drawing.Color PeachTint;
        internal static System.Drawing.Color PaleMagentaTint;
        /// <summary>
        /// Each Font is created once and shared by every user of the field. Disposing one through
        /// any control would leave all other users holding a disposed font.
        /// </summary>
        internal static object BodyFont9;
        internal static System.Windows.Forms.AnchorStyles HorizontalStretchAnchor;
        internal static System.Drawing.Color PaleGreen;
        internal static object Heading13Font;
        internal static System.Windows.Forms.AnchorStyles BottomLeftAnchor;
        internal static System.Drawing.Color PaleRed;
        internal static System.Drawing.Color OrangeAccent;
        internal static object BoldFont9;
        internal static object BodyFont10;
        internal static System.Drawing.Color LightGray;
        internal static System.Drawing.Color SalmonAccent;
        internal static object SmallFont8;
        internal static System.Drawing.Color PaleLavender;
        internal static System.Drawing.Color PinkTint;
        internal static System.Drawing.Color LavenderAccent;
        internal static object BodyFont11;
        internal static System.Drawing.Color CreamTint;
        internal static System.Drawing.Color YellowAccent;
        internal static System.Drawing.Color PaleSkyBlue;
        internal static System.Drawing.Color SoftLavender;
        internal static System.Drawing.Color RosyTint;
        internal static System.Drawing.Color PaleYellow;
        internal static object BoldFont11;
        internal static System.Drawing.Color PaleBlueTint;
        internal static System.Drawing.Color PaleRose;
        internal static System.Drawing.Color OffWhite;
        internal static System.Drawing.Color PaleOrchid;
        internal static System.Drawing.Color MintGreen;
        internal static System.Drawing.Color TealAccent;
        internal static object StrongFont9;
        internal static object UnderlinedFont9;
        internal static object UnderlinedFont12;
        internal static object UnderlinedHeaderFont12;
        internal static System.Windows.Forms.AnchorStyles VerticalStretchAnchor;
        internal static System.Drawing.Color DeepPurple;
        internal static object Heading16Font;
        internal static object BoldHeading16Font;
        internal static object CompactBodyFont;
        internal static object SemiBodyFont;
        internal static object Body12Font;
        internal static object BoldFont12;
        /// <summary>
        /// Set to 234 per channel, which makes it lighter than LightGray at 224.
        /// </summary>
        internal static System.Drawing.Color MediumGray;
        internal static System.Drawing.Color GreenAccent;
        internal static System.Drawing.Color BlueAccent;
        internal static System.Drawing.Color RoseTint;

        /// <summary>
        /// Instances hold no state of their own. Constructing one only calls WarmUpRuntime, after
        /// the static constructor has already run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThemeStyles()
        {
            WarmUpRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ThemeStyles()
        {
            // Both startup calls come before any field assignment, so whatever they prepare is in
            // place before the first GetResourceString lookup.
            RunThemeStartup();
            WarmUpRuntime();
            // For example, ColorFromRgb(240, 249, 255) yields ARGB FF F0 F9 FF, a near-white with
            // the blue channel highest.
            PaleAzure = ColorFromRgb(240, 249, 255);
            PaleCyan = ColorFromRgb(222, 255, 255);
            LightCyan = ColorFromRgb(192, 255, 255);
            SoftGreen = ColorFromRgb(180, 250, 180);
            LightMagenta = ColorFromRgb(255, 192, 255);
            TopRightAnchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BottomRightAnchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            PeachTint = ColorFromRgb(255, 224, 192);
            PaleMagentaTint = ColorFromRgb(255, 245, 255);
            // Most fonts share the family name at id 11588 and give their size in points with an
            // explicit character set of 134. Only size and FontStyle vary between them.
            BodyFont9 = new System.Drawing.Font((string)GetResourceString(11588), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // This and VerticalStretchAnchor pair opposite edges, so a control using them grows
            // with its parent along that axis. The corner anchors instead pair one vertical edge
            // with one horizontal edge.
            HorizontalStretchAnchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            PaleGreen = ColorFromRgb(192, 255, 192);
            Heading13Font = new System.Drawing.Font((string)GetResourceString(11588), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BottomLeftAnchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            PaleRed = ColorFromRgb(255, 192, 192);
            OrangeAccent = ColorFromRgb(255, 128, 0);
            BoldFont9 = new System.Drawing.Font((string)GetResourceString(11588), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BodyFont10 = new System.Drawing.Font((string)GetResourceString(11588), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            LightGray = ColorFromRgb(224, 224, 224);
            SalmonAccent = ColorFromRgb(255, 128, 128);
            SmallFont8 = new System.Drawing.Font((string)GetResourceString(11588), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PaleLavender = ColorFromRgb(222, 222, 255);
            PinkTint = ColorFromRgb(255, 200, 235);
            LavenderAccent = ColorFromRgb(192, 192, 255);
            BodyFont11 = new System.Drawing.Font((string)GetResourceString(11588), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            CreamTint = ColorFromRgb(255, 244, 222);
            YellowAccent = ColorFromRgb(255, 255, 128);
            PaleSkyBlue = ColorFromRgb(192, 250, 255);
            SoftLavender = ColorFromRgb(220, 220, 255);
            RosyTint = ColorFromRgb(255, 232, 232);
            PaleYellow = ColorFromRgb(255, 255, 192);
            BoldFont11 = new System.Drawing.Font((string)GetResourceString(11588), 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            PaleBlueTint = ColorFromRgb(220, 229, 255);
            PaleRose = ColorFromRgb(255, 222, 222);
            OffWhite = ColorFromRgb(244, 244, 244);
            PaleOrchid = ColorFromRgb(255, 222, 255);
            MintGreen = ColorFromRgb(190, 250, 190);
            TealAccent = ColorFromRgb(0, 192, 192);
            // StrongFont9 is the only font that uses the family at id 355478. Its three-argument
            // constructor leaves the unit at points and the character set at the default.
            StrongFont9 = new System.Drawing.Font((string)GetResourceString(355478), 9F, System.Drawing.FontStyle.Bold);
            UnderlinedFont9 = new System.Drawing.Font((string)GetResourceString(11588), 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // This has the same family, size and style as UnderlinedHeaderFont12. The two differ
            // only in that this one omits the explicit character set and so gets the default.
            UnderlinedFont12 = new System.Drawing.Font((string)GetResourceString(11588), 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            UnderlinedHeaderFont12 = new System.Drawing.Font((string)GetResourceString(11588), 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            VerticalStretchAnchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            DeepPurple = ColorFromRgb(64, 0, 64);
            Heading16Font = new System.Drawing.Font((string)GetResourceString(11588), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BoldHeading16Font = new System.Drawing.Font((string)GetResourceString(11588), 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Fractional point sizes are accepted. 9.75 and 10.5 sit between the whole-number body
            // sizes of 9 to 12 points.
            CompactBodyFont = new System.Drawing.Font((string)GetResourceString(11588), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            SemiBodyFont = new System.Drawing.Font((string)GetResourceString(11588), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Body12Font = new System.Drawing.Font((string)GetResourceString(11588), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BoldFont12 = new System.Drawing.Font((string)GetResourceString(11588), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            MediumGray = ColorFromRgb(234, 234, 234);
            GreenAccent = ColorFromRgb(128, 255, 128);
            BlueAccent = ColorFromRgb(128, 128, 255);
            RoseTint = ColorFromRgb(255, 212, 212);
        }

        /// <summary>
        /// Called from both constructors, so it runs once during type initialization and again for
        /// each instance created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WarmUpRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunThemeStartup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        /// <summary>
        /// Color.FromArgb throws ArgumentException for any channel outside 0–255. Every literal
        /// passed here in the static constructor lies inside that range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
        {
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Returns the StringTable entry for the id as an object. The static constructor casts it
        /// to string for the Font family name, so a non-string entry would throw
        /// InvalidCastException during type initialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }
}
