using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationDialogs
{
    /// <summary>
    /// The option dialog of the BOM exporter BomExport2.BomExporter2, in no file of the first commit. Its callers
    /// (DocumentListTools, ComponentRenamer, SolidWorksToolbar, App/Views) open it with the tag of their tool, then build a
    /// new BomExporter2 with that tag; so it edits the exporter's options stored under the tag and OK saves them.
    /// </summary>
    internal partial class SettingsForm : Form
    {
        /// <summary>The exporter options in the order BomExporter2 takes them.</summary>
        internal static readonly string[] OptionNames = { "IsHeaderWritten", "IsCountEnabled", "IsDetailed", "IsSorted", "IsGrouped", "ShowQuantities" };
        internal static readonly bool[] Defaults = { true, false, false, false, false, false };
        internal readonly int Tag2;
        internal CheckBox[] OptionBoxes;
        internal Button OkButton;
        internal Button CancelButton2;

        internal SettingsForm(int tag)
        {
            Tag2 = tag;
            Text = GetType().Name + " " + tag;
            ClientSize = new Size(260, 60 + 24 * OptionNames.Length);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            bool[] values = ReadOptions(tag);
            OptionBoxes = new CheckBox[OptionNames.Length];
            for (int i = 0; i < OptionNames.Length; i++)
            {
                OptionBoxes[i] = new CheckBox { Name = OptionNames[i], Text = OptionNames[i], Checked = values[i], Location = new Point(12, 12 + 24 * i), AutoSize = true };
                Controls.Add(OptionBoxes[i]);
            }
            OkButton = new Button { Name = "OkButton", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(92, 20 + 24 * OptionNames.Length) };
            CancelButton2 = new Button { Name = "CancelButton", Text = "X", DialogResult = DialogResult.Cancel, Location = new Point(174, 20 + 24 * OptionNames.Length) };
            OkButton.Click += OkButton_Click;
            Controls.Add(OkButton);
            Controls.Add(CancelButton2);
            AcceptButton = OkButton;
            CancelButton = CancelButton2;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            char[] flags = new char[OptionBoxes.Length];
            for (int i = 0; i < flags.Length; i++)
                flags[i] = OptionBoxes[i].Checked ? '1' : '0';
            SettingsPersistence.SettingsManager.TrySaveSetting(OptionsKey(Tag2), new string(flags), true);
        }

        internal static string OptionsKey(int tag) { return "BomOptions" + tag; }

        /// <summary>The options stored under the tag; a missing or short entry keeps the defaults.</summary>
        internal static bool[] ReadOptions(int tag)
        {
            bool[] values = (bool[])Defaults.Clone();
            string stored = SettingsPersistence.SettingsManager.GetSettingValue(OptionsKey(tag)) ?? "";
            for (int i = 0; i < values.Length && i < stored.Length; i++)
                values[i] = stored[i] == '1';
            return values;
        }
    }
}
