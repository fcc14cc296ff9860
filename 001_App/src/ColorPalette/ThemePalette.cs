/*
 * Holds six shared pastel colors, set by the static constructor before the class is first used,
 * and sets the back color of child controls whose runtime type matches a given type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace ColorPalette
{
//////////////////////////////////////////////////////////////////

/// <summary>Summary description for colors.</summary>

internal class ThemePalette
{

internal static Color MintGreen;
    internal static Color PaleCyan;

    internal static Color LightMagenta;

    internal static Color Peach;
   internal static Color IceWhite;
    internal static Color FrostCyan;

///////////////////////////////////////
internal static void ApplyBackColorByType(object c, Type d, Color e)
{
       // The collection must be an ArrangedElementCollection such as a control's Controls list, or
       // the cast throws; only direct children are visited, not nested ones.
       foreach (object o in ((ArrangedElementCollection)c))
       {
        Control g = (Control)o;

        // Exact type match, so a class derived from Button is skipped when d is typeof(Button).
        if ((g.GetType() == ((System.Object)(d)))) 
        {
            (g).BackColor = e;
        }
       }
}

//////////////////////////////////////
 static ThemePalette()
{ // Set the default colors to use.

                 // Three-argument FromArgb gives fully opaque colors (alpha 255).
                 MintGreen = Color.FromArgb(180, 250, 180);
                    PaleCyan = Color.FromArgb(192, 255, 255);
                LightMagenta = Color.FromArgb(255, 192, 255);
                 Peach = Color.FromArgb(255, 224, 192);
            
            IceWhite = Color.FromArgb(240, 249, 255);
            
                       FrostCyan = Color.FromArgb(222, 255, 255);
}

}//class.

}// namespace ColorPalette.
