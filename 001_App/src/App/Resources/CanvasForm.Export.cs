/*
 * Builds a two-column label/value table from the form's text fields and snapshot dimensions, then
 * hands it to a sheet writer for saving and running. ExportRows creates a fixed set of empty rows
 * and fills them top-down through two lambdas that share one row index. The rest of the file
 * handles the close and start buttons and releases the form's held handle on disposal.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Measurements;
using Reporting;
using Workflow;

namespace App.Resources
{
    internal partial class CanvasForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportRows(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            AddColumn(ColumnsOf(table), DecodeString(54332), typeof(string));
            AddColumn(ColumnsOf(table), DecodeString(38030), typeof(string));

            // All 30 rows exist before filling because the lambdas address rows by position. The
            // sequence below uses at most 26 rows, or 24 when the angle checks fail, so trailing
            // rows stay empty.
            for (int i = 0; i < 30; i++)
            {
                DataRow row = (DataRow)NewRowOf(table);
                AddRow(RowsOf(table), row);
            }

            // Starting at -1 lets the first addLabel's pre-increment land on row 0. setValue never
            // advances, so it writes into the row of the most recent label, and each value must
            // follow its label.
            int index = -1;
            Action<string> addLabel = label => SetCell(RowAt(RowsOf(table), ++index), 0, label);
            Action<string> setValue = value => SetCell(RowAt(RowsOf(table), index), 1, value);

            addLabel(DecodeString(117060));
            addLabel(DecodeString(117124));
            setValue(TextOf(SpeedSource));
            addLabel(DecodeString(117134));
            setValue(TextOf(DualToleranceText));
            addLabel(DecodeString(117146));
            setValue(TextOf(AltitudeSource));
            addLabel(DecodeString(117166));
            setValue(TextOf(CustomerName));
            addLabel(DecodeString(117182));
            // Dimensions are scaled by 1000 before formatting, so 0.25 becomes "250", using the
            // current culture's number format.
            setValue((OverallDimensionOf(BuildSnapshot()) * 1000d).ToString());
            // An empty label advances the index without a value, leaving a blank separator row.
            addLabel("");
            addLabel(DecodeString(117196));
            addLabel(DecodeString(117206));
            setValue(TextOf(ProductCode));
            addLabel(DecodeString(117216));
            setValue(TextOf(DateText));
            // These rows appear only for a positive angle, so every later row shifts down by one
            // when they are present.
            if (BuildSnapshot().PrimarySection.Angle > 0d)
            {
                addLabel(DecodeString(117228));
                setValue(TextOf(StatusText));
            }
            addLabel(DecodeString(54504));
            setValue((FirstDimensionOf(BuildSnapshot().PrimarySection) * 1000d).ToString());
            addLabel(DecodeString(54522));
            setValue((SecondDimensionOf(BuildSnapshot().PrimarySection) * 1000d).ToString());
            addLabel(DecodeString(117240));
            setValue((ThirdDimensionOf(BuildSnapshot().PrimarySection) * 1000d).ToString());
            addLabel(DecodeString(117258));
            setValue(TextOf(CompanyName));
            addLabel(DecodeString(117268));
            setValue(TextOf(PhoneNumber));

            addLabel("");
            addLabel(DecodeString(117282));
            addLabel(DecodeString(117206));
            setValue(TextOf(SecondCountSource));
            addLabel(DecodeString(117216));
            setValue(TextOf(DateText));
            if (BuildSnapshot().PrimarySection.Angle > 0d)
            {
                addLabel(DecodeString(117228));
                // The text is picked by the primary section's IsOpen flag, even though this block
                // otherwise describes the secondary section.
                setValue(BuildSnapshot().PrimarySection.IsOpen ? DecodeString(38964) : DecodeString(38938));
            }
            // This block reuses the first block's dimension label codes but reads them from
            // SecondarySection.
            addLabel(DecodeString(54504));
            setValue((FirstDimensionOf(BuildSnapshot().SecondarySection) * 1000d).ToString());
            addLabel(DecodeString(54522));
            setValue((SecondDimensionOf(BuildSnapshot().SecondarySection) * 1000d).ToString());
            addLabel(DecodeString(117240));
            setValue((ThirdDimensionOf(BuildSnapshot().SecondarySection) * 1000d).ToString());
            addLabel(DecodeString(117258));
            setValue(TextOf(EmailAddress));
            addLabel(DecodeString(117268));
            setValue(TextOf(AddressLine));

            // The writer takes the fully filled table, so all rows must be set before this point.
            SheetWriter writer = new SheetWriter(table, null);
            SaveSheet(writer, DecodeString(117292));
            Execute(writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCloseClicked(object sender, EventArgs e)
        {
            HandleClose(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStartClicked(object sender, EventArgs e)
        {
            RowProcessor processor = new RowProcessor();
            Execute(processor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The handle is released only on explicit disposal. base.Dispose runs either way.
            if (disposing && disposableHandle != null)
            {
                DisposeObject(disposableHandle);
            }
            base.Dispose(disposing);
        }
    }
}
