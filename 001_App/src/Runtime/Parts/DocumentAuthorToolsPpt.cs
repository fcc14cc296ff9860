// The members AuthorPptAddin.AuthorPptForm reads that no file holds.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Factories
{
    internal static partial class SettingsStore2
    {
        // The author/PPT option flags, stored under their own names in the user-data settings file (false until saved).
        internal static bool GetAutoAddLayer() { return AppStorage.UserDataStore.ReadFlag("AutoAddLayer"); }
        internal static string GetAuthorSource() { return AppStorage.UserDataStore.Read("AuthorSource"); }
        internal static bool GetAuthorPpt() { return AppStorage.UserDataStore.ReadFlag("AuthorPpt"); }
        internal static bool GetAuthorMode() { return AppStorage.UserDataStore.ReadFlag("AuthorMode"); }
        internal static bool GetAutoAddText() { return AppStorage.UserDataStore.ReadFlag("AutoAddText"); }
        internal static bool GetPrompt() { return AppStorage.UserDataStore.ReadFlag("Prompt"); }
        internal static bool GetPostUpdate() { return AppStorage.UserDataStore.ReadFlag("PostUpdate"); }
        internal static bool GetPptUpdate() { return AppStorage.UserDataStore.ReadFlag("PptUpdate"); }
        internal static bool GetLinkPpt() { return AppStorage.UserDataStore.ReadFlag("LinkPpt"); }
        internal static bool GetFlagEnabled() { return AppStorage.UserDataStore.ReadFlag("FlagEnabled"); }
    }
}

namespace AppContextLib
{
    internal static partial class AppContext
    {
        // The two context names AuthorPptForm reads (the same pair PptSolidWorksAddIn.AuthorForm reads by their other names).
        internal static string PrimaryName { get { return ProductName; } }
        internal static string SecondaryName { get { return ProductCode; } }
    }
}

namespace MaterialAppearance
{
    internal partial class MaterialColorPalette
    {
        // The two run options AuthorPptForm copies from its check boxes: rebuild the drawing after the pass, keep existing layers.
        internal bool applyChanges;
        internal bool keepExisting;
    }
}

namespace ColorPalettes
{
    /// <summary>
    /// The custom colour list window (kind 2: layer colours): the colours stored in the user-data settings under
    /// "ColorPalette" + kind as ARGB numbers separated by ';', shown as swatches. GetColorPalette gives them in order
    /// (empty when none is stored, and the palette then picks random colours).
    /// </summary>
    internal class ProgressArgs : Form
    {
        private readonly int kind;

        internal ProgressArgs(int kind)
        {
            this.kind = kind;
            Text = "S" + kind;
            FlowLayoutPanel swatches = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (Color color in GetColorPalette())
            {
                swatches.Controls.Add(new Panel { BackColor = color, Size = new Size(24, 24) });
            }
            Controls.Add(swatches);
        }

        internal List<Color> GetColorPalette()
        {
            List<Color> colors = new List<Color>();
            foreach (string part in (AppStorage.UserDataStore.Read("ColorPalette" + kind) ?? "").Split(';'))
            {
                if (int.TryParse(part, out int argb))
                {
                    colors.Add(Color.FromArgb(argb));
                }
            }
            return colors;
        }
    }
}
