/*
 * Holds one shared set of opaque colours, anchor combinations and fonts for Windows Forms
 * controls, all kept in static fields. Colour and anchor fields are set by field initializers,
 * which run before the static constructor body, and every colour goes through CreateColor. The
 * static constructor then calls ClearCacheState and InitializeResources and builds every font,
 * taking each family name from ResolveResourceString. Fonts are stored as object, so callers must
 * cast them to System.Drawing.Font before use.
 */
using System;

namespace App.Theme
{
    internal partial class ThemePalette
    {
        /// <summary>
        /// Colours are opaque RGB triples; for example CreateColor(255, 245, 245) yields A=255,
        /// R=255, G=245, B=245. The fields are not readonly, so assigning one changes the value
        /// that every later reader sees.
        /// </summary>
        internal static System.Drawing.Color LightRoseColor = CreateColor(255, 245, 245);
        internal static System.Drawing.Color PaleCyanColor = CreateColor(222, 255, 255);
        internal static System.Drawing.Color MintGreenColor = CreateColor(180, 250, 180);
        /// <summary>
        /// Stays null until the static constructor assigns it; because it is typed as object, each
        /// use needs a cast to Font.
        /// </summary>
        internal static object BodyFont9;
        /// <summary>
        /// Anchoring to both Left and Right keeps a control's distance to both edges, so it widens
        /// and narrows with its container.
        /// </summary>
        internal static System.Windows.Forms.AnchorStyles HorizontalAnchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        internal static System.Drawing.Color SoftGreenColor = CreateColor(192, 255, 192);
        internal static System.Drawing.Color LightMagentaColor = CreateColor(255, 192, 255);
        internal static System.Drawing.Color PeachColor = CreateColor(255, 224, 192);
        internal static System.Drawing.Color LightCyanColor = CreateColor(192, 255, 255);
        internal static object Font13Regular;
        internal static System.Windows.Forms.AnchorStyles BottomLeftAnchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        internal static System.Windows.Forms.AnchorStyles BottomRightAnchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        internal static System.Windows.Forms.AnchorStyles TopRightAnchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        internal static System.Drawing.Color RoseColor = CreateColor(255, 192, 192);
        internal static System.Drawing.Color OrangeColor = CreateColor(255, 128, 0);
        internal static object BoldFont9;
        internal static object Font10Regular;
        internal static System.Drawing.Color GrayColor = CreateColor(224, 224, 224);
        internal static System.Drawing.Color CoralColor = CreateColor(255, 128, 128);
        internal static object Font8Regular;
        internal static System.Drawing.Color LavenderColor = CreateColor(222, 222, 255);
        internal static System.Drawing.Color PinkColor = CreateColor(255, 200, 235);
        internal static System.Drawing.Color PeriwinkleColor = CreateColor(192, 192, 255);
        internal static object Font11Regular;
        internal static System.Drawing.Color CreamColor = CreateColor(255, 244, 222);
        internal static System.Drawing.Color IvoryColor = CreateColor(255, 245, 255);
        internal static System.Drawing.Color YellowColor = CreateColor(255, 255, 128);
        internal static System.Drawing.Color SkyColor = CreateColor(192, 250, 255);
        internal static System.Drawing.Color PaleBlueColor = CreateColor(220, 220, 255);
        internal static System.Drawing.Color BlushColor = CreateColor(255, 232, 232);
        internal static System.Drawing.Color ButterColor = CreateColor(255, 255, 192);
        internal static object BoldFont11;
        internal static System.Drawing.Color FrostColor = CreateColor(220, 229, 255);
        internal static System.Drawing.Color MistyRoseColor = CreateColor(255, 222, 222);
        internal static System.Drawing.Color SnowColor = CreateColor(244, 244, 244);
        internal static System.Drawing.Color LightGrayColor = CreateColor(234, 234, 234);
        internal static System.Drawing.Color TealColor = CreateColor(0, 192, 192);
        internal static object HeaderFont9Bold;
        internal static object UnderlinedFont9;
        internal static object UnderlinedFont12;
        internal static object UnderlinedFont12Point;
        /// <summary>
        /// Top and Bottom together make a control stretch vertically as its container resizes.
        /// </summary>
        internal static System.Windows.Forms.AnchorStyles VerticalAnchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
        internal static System.Drawing.Color PlumColor = CreateColor(64, 0, 64);
        internal static object Font16Regular;
        internal static object Font16Bold;
        internal static object Font9Point75Regular;
        internal static object Font10Point5Regular;
        internal static object Font12Regular;
        internal static object Font12Bold;
        internal static System.Drawing.Color OrchidColor = CreateColor(255, 222, 255);
        internal static System.Drawing.Color LightGreenColor = CreateColor(128, 255, 128);
        internal static System.Drawing.Color CornflowerColor = CreateColor(128, 128, 255);
        internal static System.Drawing.Color RosyColor = CreateColor(255, 212, 212);

        /// <summary>
        /// The static constructor has already run before this body, so each new instance calls
        /// InitializeResources once more.
        /// </summary>
        public ThemePalette()
        {
            InitializeResources();
        }

        /// <summary>
        /// Runs once, before the type is first used. If any step throws, including a failed cast of
        /// a resource lookup to String, the type becomes unusable and later accesses throw
        /// TypeInitializationException.
        /// </summary>
        static ThemePalette()
        {
            // These two calls come before any font is built, so any setup they do is finished
            // before ResolveResourceString is first used.
            ClearCacheState();
            InitializeResources();
            // Most fonts share one family name from resource 21134, point units and character set
            // 134. They differ only in size and style.
            BodyFont9 = new System.Drawing.Font((String)ResolveResourceString(21134), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font13Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 13, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            BoldFont9 = new System.Drawing.Font((String)ResolveResourceString(21134), 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font10Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font8Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font11Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 11, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            BoldFont11 = new System.Drawing.Font((String)ResolveResourceString(21134), 11, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
            // Uses a second family name, from resource 429000, and the three-argument constructor,
            // which defaults to point units and the default character set.
            HeaderFont9Bold = new System.Drawing.Font((String)ResolveResourceString(429000), 9, System.Drawing.FontStyle.Bold);
            UnderlinedFont9 = new System.Drawing.Font((String)ResolveResourceString(21134), 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, (byte)134);
            // Same family, size and style as UnderlinedFont12Point, but built with the default
            // character set instead of 134.
            UnderlinedFont12 = new System.Drawing.Font((String)ResolveResourceString(21134), 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            UnderlinedFont12Point = new System.Drawing.Font((String)ResolveResourceString(21134), 12, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font16Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 16, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font16Bold = new System.Drawing.Font((String)ResolveResourceString(21134), 16, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font9Point75Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font10Point5Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font12Regular = new System.Drawing.Font((String)ResolveResourceString(21134), 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            Font12Bold = new System.Drawing.Font((String)ResolveResourceString(21134), 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
        }

        /// <summary>
        /// Called from both constructors; its only work is the call to
        /// Bootstrap4.EntryStub.DoNothing.
        /// </summary>
        internal static void InitializeResources()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        /// <summary>
        /// Always returns true; no input or state changes the result.
        /// </summary>
        internal static bool IsFeatureEnabled()
        {
            return true;
        }

        /// <summary>
        /// Passes the id straight to ResourceLookup.GetString and returns the result as object. The
        /// static constructor casts it to String, so a non-string result fails at that cast.
        /// </summary>
        internal static Object ResolveResourceString(int c)
        {
            return global::Resources.ResourceLookup.GetString(c);
        }

        /// <summary>
        /// Always returns false, the constant opposite of IsFeatureEnabled.
        /// </summary>
        internal static bool IsFeatureDisabled()
        {
            return false;
        }

        /// <summary>
        /// Maps c, d and e to red, green and blue, with alpha fixed at 255. Color.FromArgb throws
        /// ArgumentException if any value lies outside 0 to 255, and inside a field initializer
        /// that would fail type initialization.
        /// </summary>
        internal static System.Drawing.Color CreateColor(int c, int d, int e)
        {
            return System.Drawing.Color.FromArgb(c, d, e);
        }

        /// <summary>
        /// Only forwards to Startup5.StaticInitializer.Initialize; the static constructor calls it
        /// before anything else in its body.
        /// </summary>
        internal static void ClearCacheState()
        {
            Startup5.StaticInitializer.Initialize();
        }

    }
}
