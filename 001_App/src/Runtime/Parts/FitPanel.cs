// The fit-lookup panel. The first commit holds it as six separate forms (ConfigEditor, ConfigBrowser, DataEntryApp,
// DataLookupApp, ColorLabelDemo and App.Forms' fit lookup), each with its own fields, wrappers and handlers, and none of
// them holds its layout: the layout they share is built here once, and each form hands in its own names and handlers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FitPanels
{
    internal static class FitPanelLayout
    {
        /// <summary>The hole fits offered as labels.</summary>
        internal static readonly string[] HoleFits = { "H6", "H7", "H8", "H9", "H11", "G7", "F8", "JS7", "K7", "N7", "P7" };

        /// <summary>The shaft fits offered as labels.</summary>
        internal static readonly string[] ShaftFits = { "h6", "h7", "h9", "g6", "f7", "js6", "k6", "n6", "p6", "s6", "u6" };

        /// <summary>
        /// Builds the panel on the form and returns it. slots gets the size box, the fit (a box, or a framed label when
        /// fitAsLabel), and the upper and lower limit boxes, whose edits raise limitChanged; the panel holds the "="
        /// (calculate) and ">>" (apply) buttons and a label per fit, whose click looks that fit up.
        /// </summary>
        internal static Panel Build(Form form, string panelName, string[] names, bool fitAsLabel, EventHandler limitChanged,
            EventHandler calculate, EventHandler apply, string[] fits, EventHandler fitClick, EventHandler enter,
            EventHandler leave, out Control[] slots)
        {
            Panel panel = new Panel { Name = panelName, Size = new Size(330, 190), BackColor = Color.AliceBlue };
            slots = new Control[4];
            for (int i = 0; i < 4; i++)
            {
                Control slot = i == 1 && fitAsLabel
                    ? new Label { BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter }
                    : new TextBox();
                slot.Name = names[i];
                slot.Location = new Point(i % 2 == 0 ? 10 : 120, i < 2 ? 10 : 40);
                slot.Size = new Size(100, 21);
                if (i >= 2)
                {
                    slot.TextChanged += limitChanged;
                }
                panel.Controls.Add(slot);
                slots[i] = slot;
            }
            // Inside the panel, so they are not among the form's direct buttons that ">>" clicks.
            panel.Controls.Add(NewButton("calculateButton", "=", 230, calculate));
            panel.Controls.Add(NewButton("applyButton", ">>", 280, apply));
            for (int i = 0; i < fits.Length; i++)
            {
                Label label = new Label { Name = "fit" + fits[i], Text = fits[i], BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.AliceBlue };
                label.Location = new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30);
                label.Size = new Size(48, 24);
                label.MouseEnter += enter;
                label.MouseLeave += leave;
                label.Click += fitClick;
                panel.Controls.Add(label);
            }
            form.ClientSize = panel.Size;
            form.Controls.Add(panel);
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
            form.MaximizeBox = false;
            form.ShowIcon = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Name = "MainForm";
            return panel;
        }

        private static Button NewButton(string name, string text, int x, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(x, 8), Size = new Size(40, 23), UseVisualStyleBackColor = true };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit for the size in
        /// size are looked up (lookup: fit -> the two values in µm, or null) and shown, the larger first, in mm rounded to
        /// digits; a zero limit shows zeroText.
        /// </summary>
        internal static void ShowLimits(object sender, Control size, Control fit, Control upper, Control lower, Color back,
            Func<string, string[]> lookup, int digits, string zeroText, Func<double, int, string> format)
        {
            if (sender != null)
            {
                fit.Text = ((Label)sender).Text;
                fit.BackColor = back;
            }
            if (size.Text.Trim().Length == 0 || fit.Text.Length == 0)
            {
                size.Focus();
                return;
            }
            string[] values = lookup(fit.Text);
            if (values == null)
            {
                upper.Text = "";
                lower.Text = "";
                return;
            }
            double first = Convert.ToDouble(values[0]);
            double second = Convert.ToDouble(values[1]);
            double maximum = Math.Round(Math.Max(first, second) / 1000d, digits);
            double minimum = Math.Round(Math.Min(first, second) / 1000d, digits);
            upper.Text = maximum == 0d ? zeroText : format(maximum, digits);
            lower.Text = minimum == 0d ? zeroText : format(minimum, digits);
        }
    }
}
