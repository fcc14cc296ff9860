/*
 * Holds six pastel colors as static fields that are set once by the static constructor, and
 * recolors controls that are direct members of a control collection. ApplyColorToControlsOfType
 * casts its argument to ArrangedElementCollection, the base type of Control.ControlCollection, and
 * sets BackColor only on elements whose runtime type equals the given Type exactly. The static
 * constructor calls Startup5.StaticInitializer.Initialize and Bootstrap4.EntryStub.DoNothing
 * before it assigns the colors. The remaining helpers each wrap a single cast, enumerator call or
 * comparison on an object argument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using StringLookup;
using Startup5;

namespace ThemeColors
{
    internal partial class ColorTheme
    {
        internal static Color LightGreenTint;
        internal static Color LightCyanTint;
        internal static Color LightMagentaTint;
        internal static Color PeachTint;
        internal static Color HoneydewTint;
        internal static Color PaleCyanTint;

        /// <summary>
        /// Type is compared with ==, so when d is typeof(Button), subclasses of Button are skipped;
        /// nested child controls are never visited. An argument or element of the wrong type throws
        /// InvalidCastException.
        /// </summary>
        internal static void ApplyColorToControlsOfType(object c, Type d, Color e)
        {
            foreach (Control o in (System.Windows.Forms.Layout.ArrangedElementCollection)c)
                if (o.GetType() == d)
                    o.BackColor = e;
        }

        public ColorTheme()
        {
            PrepareRuntime();
        }

        static ColorTheme()
        {
            ShutdownHelper();
            PrepareRuntime();
            // The three-argument FromArgb sets alpha to 255, so (192, 255, 192) gives an opaque
            // light green.
            LightGreenTint = Color.FromArgb(192, 255, 192);
            LightCyanTint = Color.FromArgb(192, 255, 255);
            LightMagentaTint = Color.FromArgb(255, 192, 255);
            PeachTint = Color.FromArgb(255, 224, 192);
            HoneydewTint = Color.FromArgb(245, 255, 245);
            PaleCyanTint = Color.FromArgb(232, 255, 255);
        }

		/// <summary>
		/// Each helper casts its object argument, so passing the wrong type throws
		/// InvalidCastException.
		/// </summary>
		internal static object GetControlEnumerator(object c) { return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator(); }
		internal static object GetCurrentItem(object c) { return ((System.Collections.IEnumerator)c).Current; }
		internal static bool IsSameType(Type c, Type d) { return c == d; }
		internal static void SetBackColor(object c, Color d) { ((Control)c).BackColor = d; }
		internal static bool MoveNextItem(object c) { return ((System.Collections.IEnumerator)c).MoveNext(); }
		internal static void DisposeEnumerator(object c) { ((IDisposable)c).Dispose(); }
		internal static bool IsActiveFlag() { return true; }
		internal static bool IsInactiveFlag() { return false; }
		internal static void PrepareRuntime() { Bootstrap4.EntryStub.DoNothing();}
		internal static void ShutdownHelper() { Startup5.StaticInitializer.Initialize();}
		internal static Color MakeColor(int c, int d, int e) {return Color.FromArgb(c, d, e); }
    }
}
