/*
 * Handles a form where a label click picks a code and grade, a text box supplies a numeric size,
 * and a table lookup fills two result labels. Hover handlers darken a label and store its old back
 * color in savedBackColor, which the leave and click handlers later restore. OnLabelClick (or
 * OnCalculateClick, which passes no label) checks Subtitle, builds a code and grade from Title,
 * and calls LookupLimits. LookupLimits loads rows through TreeExportHelper.LoadTable, keeps the
 * rows whose range holds the size, and returns two formatted values. OnClickAllButtons clicks
 * every top-level button of the host form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TextFileTools;
namespace TextFormApp
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// The static constructor runs before the first instance is created or any static member is
        /// used, so EnsureInitialized has always run before any handler here.
        /// </summary>
        static MainForm()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        /// <summary>
        /// The four text properties cast their backing field to Control, so each field must hold a
        /// Control or every get and set throws InvalidCastException.
        /// </summary>
        internal string Title
        {
            get { return ((Control)titleControl).Text; }
            set { ((Control)titleControl).Text = value; }
        }

        internal string Subtitle
        {
            get { return ((Control)subtitleControl).Text; }
            set { ((Control)subtitleControl).Text = value; }
        }

        internal string ErrorText2
        {
            get { return ((Control)errorText2Control).Text; }
            set { ((Control)errorText2Control).Text = value; }
        }

        internal string StatusText2
        {
            get { return ((Control)statusText2Control).Text; }
            set { ((Control)statusText2Control).Text = value; }
        }

        private static string GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Each color channel drops by 50 but not below 0, so (30,120,255) becomes (0,70,205), with
        /// alpha 255 because this FromArgb overload sets it.
        /// </summary>
        private void OnLabelMouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            savedBackColor = label.BackColor;
            label.BackColor = Color.FromArgb(Math.Max(0, savedBackColor.R - 50)
                , Math.Max(0, savedBackColor.G - 50)
                , Math.Max(0, savedBackColor.B - 50));
            label.ForeColor = Color.Red;
        }

        /// <summary>
        /// ForeColor becomes black whatever it was before the mouse entered.
        /// </summary>
        private void OnLabelMouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.BackColor = savedBackColor;
            label.ForeColor = Color.Black;
        }

        private void OnValueTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Setting Text below raises TextChanged again; the new text either equals resource
            // 18348 or starts with resource 30242, so that nested call returns at one of these
            // checks.
            if (textBox.Text == "")
            {
                return;
            }
            if (textBox.Text == GetResourceString(18348))
            {
                return;
            }
            if (textBox.Text.StartsWith(GetResourceString(30242)))
            {
                return;
            }
            if (textBox.Text.StartsWith(GetResourceString(9452)))
            {
                return;
            }
            // If only the four resource strings make up the text, it is replaced by resource
            // 18348; otherwise resource 30242 is put in front of it.
            string rest = textBox.Text
                .Replace(GetResourceString(18348), "")
                .Replace(GetResourceString(25578), "")
                .Replace(GetResourceString(9452), "")
                .Replace(GetResourceString(30242), "");
            if (rest == "")
            {
                textBox.Text = GetResourceString(18348);
                return;
            }
            textBox.Text = GetResourceString(30242) + textBox.Text;
        }

        private void OnCalculateClick(object sender, EventArgs e)
        {
            // A null sender skips the Title update, so the lookup runs with whatever Title already
            // shows.
            OnLabelClick(null, null);
        }

        private void OnLabelClick(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // savedBackColor holds the color stored when the mouse entered this label, so the
                // title takes the label's undarkened color.
                Label label = (Label)sender;
                Title = label.Text;
                ((Control)titleControl).BackColor = savedBackColor;
            }

            if (Subtitle.Trim().Length == 0)
            {
                ((Control)subtitleControl).Focus();
                return;
            }

            // A non-numeric size moves focus to the size box too, before any lookup runs.
            double size;
            if (!double.TryParse(Subtitle, out size))
            {
                ((Control)subtitleControl).Focus();
                return;
            }

            // The code uses the uppercased title; the grade is read from the title as typed.
            string code = TextHelpers2.StripPattern(Title.ToUpper()) + GetResourceString(322212);
            string grade = TextHelpers2.GetNumericSuffix(Title);
            string[] limits = LookupLimits(code, grade);

            if (limits == null)
            {
                StatusText2 = "";
                ErrorText2 = "";
                return;
            }

            // LookupLimits puts the larger value first, so ErrorText2 shows the upper limit and
            // StatusText2 the lower.
            ErrorText2 = limits[0];
            StatusText2 = limits[1];
        }

        /// <summary>
        /// Subtitle is parsed again here; callers check it with TryParse first. Single quotes in
        /// the code are doubled before it is joined into the query text.
        /// </summary>
        private string[] LookupLimits(string code, string grade)
        {
            double value = Convert.ToDouble(Subtitle);
            DataTable table = (DataTable)TreeXmlExport.TreeExportHelper.LoadTable(
                (string)queryPrefix + (code ?? "").Replace("'", "''") + GetResourceString(32736), false);

            if (table == null)
            {
                return null;
            }
            if (table.Rows.Count <= 0)
            {
                return null;
            }

            string column = GetResourceString(25918) + grade;
            if (!table.Columns.Contains(column))
            {
                return null;
            }

            string[] result = new string[2];
            // A row matches when lower < value <= upper: for ranges 0–10 and 10–20, the value 10
            // matches only the first. A later match overwrites an earlier one in the same slot.
            for (int index = 0; index < table.Rows.Count; index++)
            {
                DataRow row = table.Rows[index];
                double lower = Convert.ToDouble(row[GetResourceString(32748)]);
                double upper = Convert.ToDouble(row[GetResourceString(32754)]);
                if (!(value > lower))
                {
                    continue;
                }
                if (!(value <= upper))
                {
                    continue;
                }

                string kind = row[0].ToString().Trim().ToUpper();
                if (kind == GetResourceString(32760))
                {
                    result[0] = row[column].ToString();
                }
                else if (kind == GetResourceString(32748))
                {
                    result[1] = row[column].ToString();
                }
            }

            double first = Convert.ToDouble(result[0]);
            double second = Convert.ToDouble(result[1]);
            // Taking max and min makes the row order irrelevant; with 2500 and 1200 the results
            // are 2.5 and 1.2 once divided by 1000.
            double upperLimit = Math.Max(first, second);
            double lowerLimit = Math.Min(first, second);
            upperLimit = Math.Round(upperLimit / 1000d, Conversion.UnitConverter.DefaultDigits);
            lowerLimit = Math.Round(lowerLimit / 1000d, Conversion.UnitConverter.DefaultDigits);

            result[0] = ((TextHelpers2)numberFormatter).FormatDecimal(upperLimit, Conversion.UnitConverter.DefaultDigits);
            result[1] = ((TextHelpers2)numberFormatter).FormatDecimal(lowerLimit, Conversion.UnitConverter.DefaultDigits);

            // A zero limit shows resource 18348, the same text OnValueTextChanged leaves alone.
            if (upperLimit == 0d)
            {
                result[0] = GetResourceString(18348);
            }
            if (lowerLimit == 0d)
            {
                result[1] = GetResourceString(18348);
            }
            return result;
        }

        private void OnClickAllButtons(object sender, EventArgs e)
        {
            Form form = ((Control)hostControl).FindForm();

            // Only the form's direct child controls are checked, so buttons inside panels or group
            // boxes are not clicked. Because the type must be exactly Button, subclasses are
            // skipped too.
            foreach (Control control in form.Controls)
            {
                if (control.GetType() != typeof(Button))
                {
                    continue;
                }

                Button button = (Button)control;
                button.Tag = null;
                button.PerformClick();
            }
        }
    }
}
