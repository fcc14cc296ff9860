/*
 * A form that builds a cached model from its input controls and shows, exports, prints or exits
 * from it. Table() loads a DataTable from SourceName on first use. CurrentPlot() reads the
 * controls once, combines their values with that table into an OrbitalPairModel and keeps it in
 * ComponentSlot30. PopulateTable lays the model's values out as label/value rows in a
 * GridMenuForm. Because both caches are returned as they are once set, later edits to the controls
 * do not reach the model unless ComponentSlot30 is cleared.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GridMenuApp;
using Orbital.Simulation;
using FileWriter = GridColumnEditor.MainForm;

namespace App.Forms
{
    internal partial class BeltDriveForm : Form
    {
        internal BeltDriveForm()
        {
            // The pens and brushes are created after InitializeComponent. Gray and black each back
            // both a pen and a brush: slots 32 and 35 are gray, 31 and 34 are black.
            this.InitializeComponent();
            this.ComponentSlot32 = new Pen(GrayColor());
            this.ComponentSlot33 = new Pen(RedColor());
            this.ComponentSlot31 = new Pen(BlackColor());
            this.ComponentSlot34 = new SolidBrush(BlackColor());
            this.ComponentSlot35 = new SolidBrush(GrayColor());
        }

        private DataTable Table()
        {
            {
                // This loads the table lazily. If CallWithFlag yields null, the load is tried
                // again on the next call, and a non-null value that is not a DataTable makes the
                // cast below throw.
                if (this.ComponentSlot29 == null)
                {
                    this.ComponentSlot29 = CallWithFlag(this.SourceName, false);
                }
                return (DataTable)this.ComponentSlot29;
            }
        }

        private string SourceName
        {
            get
            {
                // This value is rebuilt on every read, so Table() and both FileWriter constructors
                // in HandleExport receive freshly concatenated text.
                return (string)ConcatStrings(GetDefaultValue(), GetResourceString(50068));
            }
        }

        private OrbitalPairModel CurrentPlot()
        {
            {
                if (this.ComponentSlot30 == null)
                {
                    string text = (string)TrimString(GetControlText(this.ComponentSlot01));
                    double num3 = ParseDouble(TrimString(GetControlText(this.ComponentSlot06)));
                    double num = ParseDouble(TrimString(GetControlText(this.ComponentSlot05)));
                    // The kind starts at 1 and becomes 2 or 3 when the text of ComponentSlot15
                    // equals one of two resource strings. The second check runs last, so it would
                    // win if both strings matched.
                    int kind = 1;
                    if (StringEquals(TrimString(GetControlText(this.ComponentSlot15)), GetResourceString(49164)))
                    {
                        kind = 2;
                    }
                    if (StringEquals(TrimString(GetControlText(this.ComponentSlot15)), GetResourceString(49172)))
                    {
                        kind = 3;
                    }
                    // Every occurrence of a resource string is replaced with nothing before the
                    // text is parsed, so text containing that string alongside a number can still
                    // parse.
                    double scale = ParseDouble(ReplaceString(TrimString(GetControlText(this.ComponentSlot27)), GetResourceString(50108), ""));
                    // Both BendSettings share this one Body. The value from ComponentSlot06 goes
                    // to the first and the value from ComponentSlot05 to the second, and they
                    // reach the model constructor in that order.
                    PanelSpec.Body value = new PanelSpec.Body(text, kind, this.Table());
                    ProfileData.BendSettings value2 = new ProfileData.BendSettings(value, num3);
                    ProfileData.BendSettings value3 = new ProfileData.BendSettings(value, num);
                    this.ComponentSlot30 = new OrbitalPairModel(value, value2, value3, scale);
                }
                return (OrbitalPairModel)this.ComponentSlot30;
            }
        }

        internal void HandleRefresh(object sender, EventArgs e)
        {
            // These handlers are invoked with a null sender and null arguments, so each of them
            // must tolerate both being null.
            this.OnSubmitClick(null, null);
            this.OnLowerBoundChanged(null, null);
            this.OnThresholdChanged(null, null);
            this.OnLengthChanged(null, null);
            this.OnLimitChanged(null, null);
            // The parent form's flag is set to true first. ComponentSlot21 is then switched off
            // only when GetFormFlag returns false.
            SetFormFlag(FindParentForm(this), true);
            if (!GetFormFlag())
            {
                SetControlState(this.ComponentSlot21, false);
            }
        }

        private void HandlePrint(object sender, EventArgs e)
        {
            StartPrint(this.SharedComponent);
        }

        private void PopulateTable(object sender, EventArgs e)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(GetResourceString(50114), typeof(string));
            dataTable.Columns.Add(GetResourceString(35326), typeof(string));
            // Twenty-five empty rows are made up front because the code below writes into existing
            // rows by index. It fills indices 0 to 21, leaving three blank rows, and writing past
            // index 24 would throw.
            for (int i = 0; i < 25; i++)
            {
                DataRow dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
            }
            // The counter starts at -1, and each num += 1 moves it to a fresh row before column 0
            // is written. The following [num][1] write targets that same row, so the label and
            // value share a row.
            int num = -1;
            dataTable.Rows[num += 1][0] = GetResourceString(50126);
            dataTable.Rows[num += 1][0] = GetResourceString(50190);
            // The repeated CurrentPlot() calls rebuild nothing after the first, so every value in
            // this table comes from one model.
            dataTable.Rows[num][1] = ((PanelSpec.Body)GetBody(this.CurrentPlot())).FirstDimension.ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50198);
            dataTable.Rows[num][1] = this.CurrentPlot().Scale.ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50208);
            dataTable.Rows[num][1] = ((PanelSpec.Body)GetBody(this.CurrentPlot())).SecondDimension.ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50216);
            dataTable.Rows[num][1] = GetModelMeasure(this.CurrentPlot()).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50224);
            dataTable.Rows[num][1] = GetModelCount(this.CurrentPlot()).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50232);
            dataTable.Rows[num][1] = ((PanelSpec.Body)GetBody(this.CurrentPlot())).ThirdDimension.ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50240);
            dataTable.Rows[num][1] = ((PanelSpec.Body)GetBody(this.CurrentPlot())).FourthDimension.ToString();
            dataTable.Rows[num += 1][0] = "";
            dataTable.Rows[num += 1][0] = GetResourceString(50248);
            dataTable.Rows[num += 1][0] = GetResourceString(50258);
            dataTable.Rows[num][1] = ((ProfileData.BendSettings)this.CurrentPlot().InnerNode).InputValue.ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50270);
            dataTable.Rows[num][1] = GetPrimaryMeasure(this.CurrentPlot().InnerNode).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50286);
            dataTable.Rows[num][1] = GetSecondaryMeasure(this.CurrentPlot().InnerNode).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50304);
            dataTable.Rows[num][1] = GetTertiaryMeasure(this.CurrentPlot().InnerNode).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50322);
            dataTable.Rows[num][1] = ((ProfileData.BendSettings)this.CurrentPlot().InnerNode).ResultValue.ToString();
            dataTable.Rows[num += 1][0] = "";
            dataTable.Rows[num += 1][0] = GetResourceString(50334);
            dataTable.Rows[num += 1][0] = GetResourceString(50344);
            dataTable.Rows[num][1] = ((ProfileData.BendSettings)this.CurrentPlot().OuterNode).InputValue.ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50356);
            dataTable.Rows[num][1] = GetPrimaryMeasure(this.CurrentPlot().OuterNode).ToString();
            // Resources 50286, 50304 and 50322 are reused from the InnerNode block, so both blocks
            // share those labels.
            dataTable.Rows[num += 1][0] = GetResourceString(50286);
            dataTable.Rows[num][1] = GetSecondaryMeasure(this.CurrentPlot().OuterNode).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50304);
            dataTable.Rows[num][1] = GetTertiaryMeasure(this.CurrentPlot().OuterNode).ToString();
            dataTable.Rows[num += 1][0] = GetResourceString(50322);
            dataTable.Rows[num][1] = ((ProfileData.BendSettings)this.CurrentPlot().OuterNode).ResultValue.ToString();
            GridMenuForm gridMenuForm = new GridMenuForm(dataTable, null);
            SetText(gridMenuForm, GetResourceString(50374));
            ShowWindow(gridMenuForm);
        }

        private void HandleExport(object sender, EventArgs e)
        {
            // The branch picks between two FileWriter constructors, and each appends a different
            // resource string to the window title. The second branch passes three extra false
            // arguments.
            bool flag = OutputExists();
            if (flag)
            {
                FileWriter fileWriter = new FileWriter(this.SourceName, true);
                SetText(fileWriter, ConcatStrings(GetControlText(fileWriter), GetResourceString(50390)));
                ShowWindow(fileWriter);
            }
            else
            {
                FileWriter fileWriter2 = new FileWriter(this.SourceName, true, false, false, false);
                SetText(fileWriter2, ConcatStrings(GetControlText(fileWriter2), GetResourceString(50410)));
                ShowWindow(fileWriter2);
            }
        }

        private void HandleExit(object sender, EventArgs e)
        {
            // The process is ended with exit code 2.
            ExitWithCode(2);
        }
    }
}
