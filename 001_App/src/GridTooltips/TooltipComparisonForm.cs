/*
 * Shows chosen rows of a caller's DataGridView in targetGrid. For each row, the cell value sits in
 * column 0 and the text after a resource-defined marker in that cell's tooltip sits in column 1,
 * tinted when the two differ. The constructor fills targetGrid from sourceGrid using rowIndices
 * and columnName, and keeps all three in fields so ConfirmChanges can revisit the same cells. On
 * confirm, each listed cell whose tooltip holds the marker is cut back to the text before the
 * first marker, and the form is passed to SaveFormState. The static one-line helpers each cast
 * object arguments to a WinForms or string type and forward one call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GridTooltips
{
	internal partial class TooltipComparisonForm : Form
	{
        /// <summary>
        /// uiControl1 through uiControl6 are typed object, and the constructor stores resource
        /// strings in them before InitializeComponent runs.
        /// </summary>
        private object uiControl1;
        private object uiControl2;
        private object uiControl3;
        private object uiControl4;
        private object uiControl5;
        private object components;
        private object currentColumn;
        private object earlierColumn;
        private object confirmButton;
        private object closeButton;
        /// <summary>
        /// Cast to DataGridView wherever it is used; the constructor reads Columns[0] and
        /// Columns[1], so it must hold a grid with at least two columns by then.
        /// </summary>
        internal object targetGrid;
        private object uiControl6;
        /// <summary>
        /// Indices into sourceGrid.Rows. The caller's list itself is kept, not a copy, so
        /// ConfirmChanges walks whatever it holds at confirm time. List order decides which
        /// targetGrid row each entry fills.
        /// </summary>
        private List<int> rowIndices;
        private object sourceGrid;
        /// <summary>
        /// Column Name, not header text, of the sourceGrid column whose cells are shown and edited;
        /// typed object and cast to string where used.
        /// </summary>
        private object columnName;
        /// <summary>
        /// A single style instance shared by every highlighted cell, so changing one of its
        /// properties recolours all of them.
        /// </summary>
        private object differenceStyle;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
            // The components container is released only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TooltipComparisonForm(List<int> list, ref DataGridView dgv2Filter, string col_name)
		{
            Startup3.StartupHelper.wyRleUtzVsyjD();
            this.uiControl1 = ResourceProvider.ResourceLoader.GetString(179202);
			this.uiControl2 = ResourceProvider.ResourceLoader.GetString(17394);
			this.uiControl3 = ResourceProvider.ResourceLoader.GetString(17366);
			this.uiControl4 = ResourceProvider.ResourceLoader.GetString(179254);
			this.uiControl5 = ResourceProvider.ResourceLoader.GetString(169560);
			this.uiControl6 = ResourceProvider.ResourceLoader.GetString(179322);
			// columnName is an empty string while InitializeComponent runs and gets col_name only
			// afterwards.
			this.columnName = "";
			this.InitializeComponent();
			this.rowIndices = list;
			// DataGridView is a reference type, so the stored grid is the caller's own, and
			// ConfirmChanges edits the caller's cells directly.
			this.sourceGrid = dgv2Filter;
			this.columnName = col_name;
            ((DataGridView)targetGrid).Rows.Add(System.Math.Max(rowIndices.Count, 1));
            DataGridViewColumn firstColumn = ((DataGridView)targetGrid).Columns[0];
            // Each header becomes its existing text plus a resource string, the source column's
            // header text and a second resource string. col_name must name a column of sourceGrid,
            // because its HeaderText is read here.
            firstColumn.HeaderText = string.Concat(firstColumn.HeaderText, ResourceProvider.ResourceLoader.GetString(70364), ((DataGridView)sourceGrid).Columns[col_name].HeaderText, ResourceProvider.ResourceLoader.GetString(58986));
            DataGridViewColumn secondColumn = ((DataGridView)targetGrid).Columns[1];
            secondColumn.HeaderText = string.Concat(secondColumn.HeaderText, ResourceProvider.ResourceLoader.GetString(70364), ((DataGridView)sourceGrid).Columns[col_name].HeaderText, ResourceProvider.ResourceLoader.GetString(58986));
            // The light red style (255, 230, 230) is built once here and reused for every row
            // whose two columns differ.
            if (differenceStyle == null)
            {
                differenceStyle = new DataGridViewCellStyle
                {
                    BackColor = System.Drawing.Color.FromArgb(255, 230, 230)
                };
            }
            // row2 is the targetGrid row and advances in step with rowIndices, so list position n
            // fills row n.
            int row2 = 0;
			foreach(int item in rowIndices)
			{
                // The index must lie within sourceGrid.Rows, and the cell is found by column name
                // in that row.
                DataGridViewCell cell = ((DataGridView)sourceGrid).Rows[item].Cells[(string)columnName];
				((DataGridView)targetGrid).Rows[row2].Cells[0].Value = cell.Value;
				((DataGridView)targetGrid).Rows[row2].Cells[1].Value = cell.Value;
				string text = cell.ToolTipText;
				// Only a tooltip containing the marker changes column 1. Otherwise both columns
				// keep the cell value, and no highlight can follow.
				if(text.IndexOf(ResourceProvider.ResourceLoader.GetString(174522)) != -1)
				{
					// Cuts from the last marker onward, then strips the marker. With the marker
					// written M, tooltip "aMbMc" becomes "Mc" and then "c", so column 1 shows only
					// the text after the final marker.
					text = text.Substring(text.LastIndexOf(ResourceProvider.ResourceLoader.GetString(174522)));
					text = text.Replace(ResourceProvider.ResourceLoader.GetString(174522), "");
					((DataGridView)targetGrid).Rows[row2].Cells[1].Value = text;
				}
				object value = ((DataGridView)targetGrid).Rows[row2].Cells[0].Value;
				var value2 = ((DataGridView)targetGrid).Rows[row2].Cells[1].Value;
				// Values are compared as strings, so a value 5 and tooltip text "5" count as
				// equal. A null on either side skips the highlight.
				if(value != null && value2 != null && value.ToString() != value2.ToString())
				{
					((DataGridView)targetGrid).Rows[row2].Cells[1].Style = (DataGridViewCellStyle)differenceStyle;
				}
				row2++;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormLoaded(object sender, EventArgs e)
		{
			// FindForm returns this form itself, because it is a Form. It goes to
			// RestoreWindowLocation with resource string 179374, then to SetTopMost with true.
			ApplyFormSetting(FindParentForm(this), GetText(179374));
			SetFormEnabled(FindParentForm(this), true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ConfirmButton_Click(object sender, EventArgs e)
		{
			this.ConfirmChanges();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ConfirmChanges()
		{
			DataGridViewCell selecCell;
			string text;
			// Revisits exactly the source cells the constructor displayed, through the stored
			// indices and column name.
			foreach(int item in rowIndices)
			{
				selecCell = (DataGridViewCell)GetCellByName(GetCells(GetRowAt(GetRows(sourceGrid), item)), columnName);
				text = (string)GetToolTipText(selecCell);
				// Tooltips without the marker are left as they are, which also keeps RemoveFrom
				// from receiving -1.
				if(IndexOfText(text, GetText(174522)) == -1)
				{
					continue;
				}
				// Truncates at the first marker. With marker M, "aMbMc" becomes "a", dropping
				// every marked segment, whereas the constructor displayed only the text after the
				// last one.
				SetToolTipText(selecCell, RemoveFrom(GetToolTipText(selecCell), IndexOfText(GetToolTipText(selecCell), GetText(174522))));
			}
			// Runs after the loop even when no tooltip changed, passing the form, resource string
			// 179374 and false to SaveFormState.
			SetControlPropertyValue(FindParentForm(this), GetText(179374), false);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TooltipComparisonForm()
		{
            // A static constructor runs once, before the first instance is created or any static
            // member is used.
            InitializeStatics();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c) {
            ((IDisposable)c).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object c, bool d) {
            ((TooltipComparisonForm)c).Dispose(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object c) {
            ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c) {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d) {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object c, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode f) {
            ((DataGridView)c).ColumnHeadersHeightSizeMode = f;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c) {
            return ((DataGridView)c).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumns(object c, object d) {
            ((DataGridViewColumnCollection)c).AddRange((System.Windows.Forms.DataGridViewColumn[])d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d) {
            ((System.Windows.Forms.Control)c).Location = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(int c) {
            return ResourceProvider.ResourceLoader.GetString(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object c) {
            return ((DataGridView)c).RowTemplate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object c, int d) {
            ((DataGridViewRow)c).Height = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Control)c).Size = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d) {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object c, System.Windows.Forms.DataGridViewAutoSizeColumnMode d) {
            ((DataGridViewColumn)c).AutoSizeMode = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object c, object d) {
            ((DataGridViewColumn)c).HeaderText = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object c, object d) {
            ((DataGridViewColumn)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object c, bool d) {
            ((System.Windows.Forms.DataGridViewBand)c).ReadOnly = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, System.Drawing.Color d) {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, System.Windows.Forms.DialogResult d) {
            ((System.Windows.Forms.Button)c).DialogResult = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d) {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d) {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d) {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d) {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d) {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d) {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d) {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object c, bool d) {
            ((System.Windows.Forms.Form)c).ShowIcon = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d) {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTag(object c, object d) {
            ((System.Windows.Forms.Control)c).Tag = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d) {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object c) {
            ((System.ComponentModel.ISupportInitialize)c).EndInit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d) {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c) {
            return ((System.Windows.Forms.Control)c).FindForm();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyFormSetting(object c, object d) {
            Interop2.AppSettings.RestoreWindowLocation(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object c, bool d) {
            // Forwards to SetTopMost with the same flag; FormLoaded passes true.
            AppHost.DocumentService.SetTopMost(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object c) {
            return ((DataGridView)c).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object c, int d) {
            // The integer indexer throws ArgumentOutOfRangeException for an index outside the row
            // collection.
            return ((DataGridViewRowCollection)c)[d];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCells(object c) {
            return ((DataGridViewRow)c).Cells;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object c, object d) {
            return ((DataGridViewCellCollection)c)[(string)d];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolTipText(object c) {
            return ((DataGridViewCell)c).ToolTipText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d) {
            // Uses the culture-sensitive IndexOf(string) overload and returns -1 when the text is
            // absent. The constructor calls the same overload directly, so both agree on where the
            // marker sits.
            return ((string)c).IndexOf((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LastIndexOfText(object c, object d) {
            // Same culture-sensitive comparison as IndexOfText, but it finds the final occurrence,
            // which the constructor's substring step relies on.
            return ((string)c).LastIndexOf((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d) {
            return ((string)c).Substring(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e) {
            // Replaces every occurrence, not just the first, comparing ordinally.
            return ((string)c).Replace((string)d, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object c, int d) {
            // Keeps only the characters before position d. A d of -1 or past the end throws
            // ArgumentOutOfRangeException, which ConfirmChanges avoids by checking for -1 first.
            return ((string)c).Remove(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object c, object d) {
            ((DataGridViewCell)c).ToolTipText = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object d) {
            ((DataGridViewCell)c).Value = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) {
            return ((Exception)c).Message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatText(object c, object d) {
            // string.Concat treats a null argument as an empty string, so a null on either side
            // yields just the other text.
            return string.Concat((string)c, (string)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AppendItem(object c, object d) {
            ((System.Windows.Forms.ListBox)c).Items.Add(d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemEnabled(object c, bool d) {
            ((System.Windows.Forms.Control)c).Enabled = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlPropertyValue(object c, object d, bool e) {
            Interop2.AppSettings.SaveFormState(c, d, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics() {
            // The static constructor calls this once, before the type is first used.
            Bootstrap2.StaticInitializer.Initialize();
        }
    }
}
