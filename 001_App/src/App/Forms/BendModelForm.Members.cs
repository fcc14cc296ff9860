using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Forms
{
    // Members of the bend-model form that no piece holds: the names that CreateModel and BendModelForm.cs call point at
    // the wrappers of BendModelForm.CallWrappers.cs or at the stand-in calls their names give.
    internal partial class BendModelForm
    {
        private double wireSize;            // wire/profile size of the row found (mm)
        private double pitch;            // pitch (mm)
        private double radiusFactor;          // pitch in metres while the model is built
        private double profileWidth;          // profile size in metres while the model is built
        private TextBox OIOKO2oAOU;           // length entered for the model

        internal static string GetString(int c) => (string)ReadIndexedValue(c);
        /// <summary>True while the input is switched off (its value is then computed, see OnUseSelectionChanged).</summary>
        internal static bool IsInputDisabled(object c) => !((Control)c).Enabled;
        /// <summary>The current inputs as one text (texts and check states of the given controls, in order).</summary>
        internal static object JoinInputStates(Control[] c) =>
            string.Join("|", c.Select(x => x.Text + (x is RadioButton r ? r.Checked.ToString() : x is CheckBox k ? k.Checked.ToString() : "")));

        internal static void SetText(object c, object d) => SetControlText(c, d == null || d is DBNull ? null : d.ToString());
        internal static object GetText(object c) => GetControlText(c);
        internal static void SetEnabled(object c, bool d) => SetControlEnabled(c, d);
        internal static void SetChecked(object c, bool d) => SetRadioChecked(c, d);
        internal static void SetFlag(object c, bool d) => SetTextReadOnly(c, d);
        /// <summary>Checked state of a radio button or check box; any other control counts as unchecked.</summary>
        internal static bool IsChecked(object c) => c is RadioButton r ? r.Checked : c is CheckBox k && k.Checked;
        internal static object GetDatabase() => SiteCache.PageStore.GetDatabase();
        internal static object ExecuteScalar(object c, object d) => ((DataAccess.SqlDataAccess)c).ExecuteScalar2((string)d);
        internal static object LoadTable(object c, bool d) => TreeXmlExport.TreeExportHelper.LoadTable(c, d);

        internal static object GetApplication() => BinderServices.SolidWorksSessionManager.GetSldWorksInstance();
        internal static void SetUserPreferenceToggle(object c, int d, bool e) => SetUserPreference(c, d, e);
        internal static object GetExtension(object c) => GetModelExtension(c);
        internal static bool SelectByID2(object c, object d, object e, double o, double f, double g, bool h, int i, object j, int k) => SelectByID(c, d, e, o, f, g, h, i, j, k);
        internal static bool SelectPlane(object c, object d, object e, bool o, int f) => InsertModel(c, d, e, o, f);
        internal static void AddConstraint(object c, object d) => AddSketchConstraints(c, d);
        internal static int SetSystemValue(object c, double d, int e) => SetDimensionValue(c, d, e);
        internal static void InsertSketch(object c, bool d) => InsertSketch2(c, d);
        internal static bool Rebuild(object c) => RebuildModel(c);
        internal static void FinishModel(object c) => ZoomToFit(c);
        internal static void InsertBaseFeature(object c, bool d, bool e, bool o, bool f, int g, double h, double i, double j, double k, double l) => InsertHelix2(c, d, e, o, f, g, h, i, j, k, l);
        internal static bool InsertFromSelection(object c) => AddCompositeCurve(c);
        internal static object InsertSweep(object c, bool d, bool e, short o, bool f, bool g, short h, short i, bool j, double k, double l, short m, short n, bool o1, bool p, bool q, double r, bool s) => InsertSweptBoss(c, d, e, o, f, g, h, i, j, k, l, m, n, o1, p, q, r, s);
        internal static void ApplyToSketchSelection(object c) => ClearSketch(c);
        internal static void ApplyToFeatureSelection(object c) => ClearReferenceGeometry(c);
        internal static object CreateCornerRectangle(object c, double d, double e, double o, double f, double g, double h) =>
            ((IModelDoc2)c).SketchManager.CreateCornerRectangle(d, e, o, f, g, h);
        /// <summary>A blind extrusion of the selected sketch, depth in metres.</summary>
        internal static Feature Extrude(object c, double d, bool e, bool o) =>
            ((IModelDoc2)c).FeatureManager.FeatureExtrusion2(true, e, false, 0, 0, d, 0d, false, false, false, false, 0d, 0d, false, false, false, false, o, true, true, 0, 0d, false);

        /// <summary>
        /// Builds the model in a new part from the values Recalculate left (mm): the sizes go to the model in metres.
        /// </summary>
        private void BuildModel()
        {
            IModelDoc2 doc = (IModelDoc2)((ISldWorks)GetApplication()).NewDocument(".prtdot", 0, 0d, 0d);
            double radius = TopMargin;
            TopMargin = radius / 1000d;
            radiusFactor = pitch / 1000d;
            profileWidth = wireSize / 1000d;
            try { CreateBendModel(doc); }
            finally { TopMargin = radius; }
        }
    }

    /// <summary>The bend-model form's lookup in its defaults table.</summary>
    internal class SettingsStore
    {
        /// <summary>The row whose value in the column is the smallest above the key (null without one).</summary>
        internal DataRow ProcessTable(DataTable table, string column, double key)
        {
            if (table == null) return null;
            return table.Rows.Cast<DataRow>().Where(r => !(r[column] is DBNull) && Convert.ToDouble(r[column]) > key)
                .OrderBy(r => Convert.ToDouble(r[column])).FirstOrDefault();
        }
    }

    /// <summary>The bend-model form's result grid: rows of (name, value, unit).</summary>
    internal class ConnectionManager
    {
        internal object ApplyGridValues(object[] values, DataGridView grid) => grid.Rows.Add(values);

        internal object ApplyGridValuesAt(object[] values, DataGridView grid, int index)
        {
            grid.Rows.Insert(Math.Min(index, grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0)), values);
            return index;
        }

        /// <summary>Height the grid needs to show its header and all rows.</summary>
        internal int FindGridIndex(DataGridView grid, int first, int extra) =>
            grid.ColumnHeadersHeight + grid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + extra;

        /// <summary>A numeric cell's value rounded to the given digits.</summary>
        internal void PlaceGridCell(DataGridViewCell cell, int digits)
        {
            if (cell.Value is double d) cell.Value = Math.Round(d, digits);
        }

        internal object GetData(DataGridView grid)
        {
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in grid.Columns) table.Columns.Add(column.Name);
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow) table.Rows.Add(row.Cells.Cast<DataGridViewCell>().Select(x => x.Value).ToArray());
            return table;
        }

        /// <summary>The rows as lines of tab-separated cells.</summary>
        internal object GetText(DataGridView grid) =>
            string.Join(Environment.NewLine, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(x => Convert.ToString(x.Value)))));
    }

    /// <summary>Writes the exported text file.</summary>
    internal class ModelWriter
    {
        internal bool Write(string path, string text, System.Text.Encoding encoding)
        {
            System.IO.File.WriteAllText(path, text, encoding);
            return true;
        }
    }
}

namespace StandardSizes
{
    /// <summary>A standard size given as text, read as the factor the table lookup scales by.</summary>
    internal class Measurement
    {
        internal double Factor;
        internal Measurement(string text)
        {
            Factor = double.TryParse(text, out double value) ? value : 1d;
        }
    }
}
