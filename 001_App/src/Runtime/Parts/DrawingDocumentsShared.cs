// Members DrawingSheetForms and DrawingStandards call under names the shared façades don't have yet.
using System.Drawing;

namespace SharedState
{
    /// <summary>The saved control states and the last chosen folder, under the names DrawingStandards calls.</summary>
    internal static class AppState
    {
        /// <summary>Reads the saved states into the controls (SettingsStore.SettingsManager.CountMatchingItems).</summary>
        internal static int LoadControlStates(object controls, object key) { return SettingsStore.SettingsManager.CountMatchingItems(controls, key); }

        /// <summary>Writes the controls' states under the key (SettingsStore.SettingsManager.MatchesControlValue).</summary>
        internal static bool SaveControlStates(object controls, object key) { return SettingsStore.SettingsManager.MatchesControlValue(controls, key); }

        internal static object KY_LastSelPath
        {
            get => Factories.SettingsStore2.KY_LastSelPath;
            set => Factories.SettingsStore2.KY_LastSelPath = (string)value;
        }
    }
}

namespace ToolInitializer
{
    /// <summary>Obfuscator hook: nothing to prepare.</summary>
    internal static class ToolStartup
    {
        internal static void Initialize() { }
    }
}

namespace LibraryBootstrap
{
    /// <summary>Obfuscator hook: nothing to prepare.</summary>
    internal static class Bootstrapper
    {
        internal static void Initialize() { }
    }
}

namespace swtoolbar.Properties
{
    internal partial class Resources
    {
        /// <summary>The run button's image of DrawingSheetForms (blank placeholder, as every image here).</summary>
        internal static Bitmap GetButtonImage() { return Placeholder(); }
    }
}

namespace CoreUtilities
{
    internal static partial class ControlEnabler
    {
        /// <summary>Enables or disables the control (DrawingSheetTool's window on load).</summary>
        internal static void nbTNVEEGNCa(object control, bool enabled) { ((System.Windows.Forms.Control)control).Enabled = enabled; }

        /// <summary>The running SolidWorks (null when there is none).</summary>
        internal static object GetSldWorks() { return BinderServices.SolidWorksSessionManager.GetSldWorksInstance(); }

    }
}

namespace hfnJghPqspNCSrQGFGy
{
    /// <summary>The choices DrawingSheetTool's sheet-scale window leaves behind when it closes.</summary>
    internal static class UserPreferences
    {
        /// <summary>Cleared by the window's confirm button.</summary>
        internal static bool gKK2QqnDTZ = true;

        /// <summary>Set by the window's option button.</summary>
        internal static bool evR2B2xelC;
    }
}

namespace SheetFormats
{
    /// <summary>A drawing sheet's format: paper, template, scale, projection and size (Sheet.GetProperties).</summary>
    internal class SheetFormat
    {
        internal int PaperSize;
        internal int Template;
        internal double ScaleNumerator;
        internal double ScaleDenominator;
        internal bool FirstAngle;
        internal double Width;
        internal double Height;
    }
}

namespace ReflectionServices
{
    internal class DocumentHelper
    {
        /// <summary>
        /// The format of the drawing's sheet of that name (the current sheet for an empty name); the sheet's name is
        /// handed back in text.
        /// </summary>
        internal SheetFormats.SheetFormat GetSheetFormat(string sheetName, SolidWorks.Interop.sldworks.ModelDoc2 model, bool first, bool second, ref string text)
        {
            SolidWorks.Interop.sldworks.IDrawingDoc drawing = (SolidWorks.Interop.sldworks.IDrawingDoc)model;
            if (sheetName.Length > 0)
            {
                drawing.ActivateSheet(sheetName);
            }
            SolidWorks.Interop.sldworks.ISheet sheet = (SolidWorks.Interop.sldworks.ISheet)drawing.GetCurrentSheet();
            double[] properties = (double[])sheet.GetProperties();
            text = sheet.GetName();
            return new SheetFormats.SheetFormat
            {
                PaperSize = (int)properties[0],
                Template = (int)properties[1],
                ScaleNumerator = properties[2],
                ScaleDenominator = properties[3],
                FirstAngle = properties[4] != 0,
                Width = properties[5],
                Height = properties[6]
            };
        }
    }
}

namespace SheetScales
{
    /// <summary>The scale pairs of DrawingSheetTool, from the sheet-scale calculator of DrawingScaling.</summary>
    internal static class ArrayFactory
    {
        /// <summary>The nearest standard scale above (mode 2) or below (mode 0) the ratio; -1:-1 when there is none.</summary>
        internal static double[] EsZ0DAAM9v(double ratio, int mode) { return DrawingScaling.SheetScaler.FindStandardScale(ratio, mode); }

        /// <summary>The pair reduced to a plain scale (1:1 within 10%, n:1 or 1:n, else rounded).</summary>
        internal static double[] FindScaleCandidates(double numerator, double denominator) { return DrawingScaling.SheetScaler.FindScaleCandidates(numerator, denominator); }
    }
}
