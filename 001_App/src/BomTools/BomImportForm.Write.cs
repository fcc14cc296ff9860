// The form's write job, written from its fields, its host grid, its helpers and its saved settings
// (inferred where noted): each grid row's model gets the field value (a host grid column given as prefix + name + suffix,
// "[start,length]" taking part of it; other text as it is) in the custom property named in the number box, numbers
// rounded to the precision, in the active configuration or the file's custom properties.
namespace BomTools
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using SolidWorks.Interop.sldworks;

    internal partial class BomImportForm
    {
        /// <summary>The write button: runs behind the form's own licence gate (CanRun).</summary>
        private void btnWritePPT_Click(object sender, EventArgs e)
        {
            if (!CanRun())
            {
                return;
            }
            this.WriteToModels();
        }

        /// <summary>Writes the field value of each host grid row into its model; returns the number of models written,
        /// -1 when an entry is missing (the box is focused) or the field names no column of the host grid.</summary>
        internal int WriteToModels()
        {
            string propertyName = (string)TrimString(GetControlText(this.txtNumberReg));
            if (GetStringLength(propertyName) == 0)
            {
                ShowMessage(LookupString(66624));
                FocusControl(this.txtNumberReg);
                return -1;
            }
            string field = (string)TrimString(GetControlText(this.txtFieldBhPpt));
            if (GetStringLength(field) == 0 || this.hostGrid == null)
            {
                ShowMessage(LookupString(69396));
                FocusControl(this.txtFieldBhPpt);
                return -1;
            }
            string column = null;
            List<string> range = null;
            string prefix = (string)LookupString(7990), suffix = (string)LookupString(7996);
            if (StringStartsWith(field, prefix) && EndsWithString(field, suffix) && GetStringLength(field) > GetStringLength(prefix) + GetStringLength(suffix))
            {
                column = (string)SubstringRange(field, GetStringLength(prefix), GetStringLength(field) - GetStringLength(prefix) - GetStringLength(suffix));
                if (IndexOfString(column, "[") > 0)
                {
                    range = Formatting2.NumberFormatter.GetBracketArguments(column);
                    column = (string)RemoveFromIndex(column, IndexOfString(column, "["));
                }
                if (!ColumnsContainName(GetGridColumns(this.hostGrid), column))
                {
                    ShowMessageWithTitle(column, LookupString(69396));
                    return -1;
                }
            }
            bool inConfiguration = IsRadioChecked(this.radInConfig);
            object rows = GetRows(this.hostGrid);
            int written = 0;
            for (int i = 0; i < GetRowCount(rows); i++)
            {
                object cells = GetRowCells(GetRowAt(rows, i));
                ModelDoc2 model = OpenRowModel(cells);
                if (model == null)
                {
                    continue;
                }
                string value = field;
                if (column != null)
                {
                    value = Convert.ToString(GetCellValue(GetCellByName(cells, column))) ?? "";
                    if (range != null && GetListCount(range) == 2)
                    {
                        value = (string)InvokeMethod(value, range[0], range[1]);
                    }
                }
                value = this.RoundToPrecision(value);
                // The in-configuration option writes to the model's active configuration, else to the file's properties.
                string configuration = inConfiguration ? ((IConfiguration)((IConfigurationManager)model.ConfigurationManager).ActiveConfiguration).Name : "";
                if (ApplySelection(model, configuration, propertyName, value))
                {
                    int errors = 0, warnings = 0;
                    model.Save3(1, ref errors, ref warnings);
                    written++;
                }
            }
            ShowMessage(ConcatPair(LookupString(67232), written.ToString()));
            return written;
        }

        /// <summary>A number is written rounded to the precision (0.001 gives three decimals); other text as it is
        /// (inferred).</summary>
        private string RoundToPrecision(string value)
        {
            double number;
            if (this.precision <= 0 || !double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
            {
                return value;
            }
            int decimals = Math.Max(0, Math.Min(15, (int)Math.Round(-Math.Log10(this.precision))));
            return (Math.Round(number / this.precision) * this.precision).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        /// <summary>The row's model: the first cell holding a part or assembly path, opened in the session (inferred).</summary>
        private static ModelDoc2 OpenRowModel(object cells)
        {
            foreach (DataGridViewCell cell in (DataGridViewCellCollection)cells)
            {
                string path = Convert.ToString(GetCellValue(cell)) ?? "";
                string lower = (string)ToLowerString(path);
                int type = EndsWithString(lower, ".sldprt") ? 1 : EndsWithString(lower, ".sldasm") ? 2 : 0;
                if (type == 0)
                {
                    continue;
                }
                int errors = 0, warnings = 0;
                ISldWorks app = ApplicationLocator.AppHost.GetSldWorks();
                return app == null ? null : app.OpenDoc6(path, type, 1, "", ref errors, ref warnings);
            }
            return null;
        }
    }
}
