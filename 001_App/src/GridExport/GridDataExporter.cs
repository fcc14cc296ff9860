/*
 * Adds export, import, sizing, formatting and layout-saving helpers for DataGridView controls.
 * Export runs from ExportGridToFile through ExportDataSetToFile and GetExportTable to
 * ConvertGridToTable, and the result is saved as a one-table DataSet by TreeExportHelper. Import
 * runs from ExportUsingSavedPath to ImportTableFromFile, which either opens a GridViewerForm or
 * loads a DataSet and passes one table to LoadTableIntoGrid. The grid's Tag carries the last
 * imported path, which a later export reuses. Column widths are kept in a per-name config file and
 * row heights in a bracketed settings string, each pair of methods building the same key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.GridViewer;
using AppConfiguration;
using AppStorage;
using DataGridTools;
using DataTableTools;
using DiagnosticsLogging;
using FileTools;
using SettingsApp;
using SettingsPersistence;
using TextFileTools;
using TreeXmlExport;

namespace GridExport
{
	/// <summary>
	/// 表格对象操作类<br></br>
	/// 主要加强了dataGridView的操作功能
	/// </summary>
	partial class GridDataExporter
	{
		private object defaultValue;

		public GridDataExporter()
		{
			this.defaultValue = GetResourceString(147378);
		}

        /// <summary>
        /// 将表格内容导出到文件
        /// </summary>
        /// <param name="c">表格对象</param>
        /// <returns>处理是否成功</returns>
        internal bool ExportGridToFile(ref DataGridView c)
        {
            // d and e stay empty unless the Tag yields an accepted extension, and they are passed
            // as they are to FormatFilterString.
            string d = "", e = "";
            string o = GetResourceString(45314);
            // ImportTableFromFile stores the loaded file path in Tag, so an export after an import
            // starts from that file.
            if (c.Tag != null)
            {
                string s = c.Tag.ToString();
                // Only a Tag string that ValidateEntry reports as 1 is parsed; any other result
                // keeps the defaults.
                if (FileHelper.ValidateEntry(s) == 1)
                {
                    string[] by = (string[])FileHelper.ParseDirectorySpec(s);
                    string ext = by[2].ToLower();
                    // The three parsed parts replace the defaults only when the lowered extension
                    // matches one of three resource strings; o keeps the unlowered form.
                    if (ext == GetResourceString(45314) || ext == GetResourceString(20146) || ext == GetResourceString(147252))
                    {
                        o = by[2];
                        d = by[1];
                        e = by[0];
                    }
                }
            }
            string fileName = (string)FileHelper.FormatFilterString("", d, o, "", e, -1, -1);
            // An empty file name ends the export with false before any table is built.
            if (fileName.Length <= 0) return false;
            // The empty table name makes ExportDataSetToFile use its resource default name.
            return this.ExportDataSetToFile(ref c, fileName, "");
        }

        /// <summary>
        /// 将表格内容作为数据集保存到文件
        /// </summary>
        /// <param name="c">表格对象</param>
        /// <param name="d">文件名</param>
        /// <param name="e">数据表名称</param>
        /// <returns>处理是否成功</returns>
        internal bool ExportDataSetToFile(ref DataGridView c, String d, String e)
        {
            try
            {
                DataSet dstable = new DataSet();
                // Passing true removes empty rows through TableUtilities before saving.
                DataTable dt = this.GetExportTable(c, true);
                if (e == "") e = GetResourceString(141164);
                dt.TableName = e;
                dstable.Tables.Add(dt);
                return TreeExportHelper.SaveDataSet(d, dstable, false);
            }
            catch (Exception ex)
            {
                // Any exception from converting or saving is shown to the user, and the export
                // reports false.
                DiagnosticLogger.ShowError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 选择文件并导入到表格
        /// </summary>
        /// <param name="c">表格对象</param>
        /// <param name="d">是否将结果集写回表格显示</param>
        /// <returns>处理是否成功</returns>
        internal bool ExportUsingSavedPath(ref DataGridView c, bool d)
        {
            // The open dialog uses the same default type string as the export.
            string df = FileHelper.ShowOpenFileDialogDefault("", GetResourceString(45314), "");
            if (df.Length <= 0) return false;
            // The empty table name makes ImportTableFromFile take the first table in the file.
            return this.ImportTableFromFile(ref c, df, "", d);
        }

        /// <summary>
        /// 从文件导入数据表到表格
        /// </summary>
        /// <param name="c">表格对象</param>
        /// <param name="d">文件名</param>
        /// <param name="e">数据表名称，为空时取第一个数据表</param>
        /// <param name="o">是否将结果集写回表格显示</param>
        /// <returns>处理是否成功</returns>
        internal bool ImportTableFromFile(ref DataGridView c, String d, String e, bool o)
        {
            if (!File.Exists(d)) return false;
            string s = FileHelper.GetTypeOrMemberName(d).ToLower();
            // Files with either of two resource-defined extensions skip dataset loading and open
            // in a separate GridViewerForm; true is returned once the form is shown, and e and o
            // are not used on that path.
            if (s == GetResourceString(147264) || s == GetResourceString(147276))
            {
                GridViewerForm viewer = new GridViewerForm(ref c, d);
                viewer.Show();
                return true;
            }
            DataSet tb = (DataSet)TreeExportHelper.LoadDataSet(d);
            if (tb == null) return false;
            if (tb.Tables.Count <= 0) return false;
            // Tag is set once the DataSet holds at least one table, before the named table is
            // checked, so a missing table still updates the stored path.
            c.Tag = d;
            if (e == "") e = tb.Tables[0].TableName;
            if (!tb.Tables.Contains(e)) return false;
            return this.LoadTableIntoGrid(ref c, tb.Tables[e], o);
        }

		/// <summary>
		/// 计算数据网格列宽
		/// </summary>
		/// <param name="c">表格对象</param>
		/// <param name="d">最大宽度</param>
		/// <param name="e">最小宽度</param>
		/// <returns>列合计宽</returns>
		internal int MeasureColumnsWidth(DataGridView c, int d, int e)
		{
			// The total starts with the row header width when it is shown, and each column adds
			// its width plus one pixel. Example: header 40 and three columns of 100 give 40 + 303
			// = 343.
			int o = 0;
			if (c.RowHeadersVisible) o += c.RowHeadersWidth;
			foreach (DataGridViewColumn by in c.Columns) o += by.Width + 1;
			// A positive d caps the total, then a positive e raises it; zero or negative limits
			// are ignored. With 343, d = 300 gives 300 and e = 400 gives 400.
			if (d > 0) o = Math.Min(o, d); if (e > 0) o = Math.Max(o, e);
			return o;
		}

		/// <summary>
		/// 计算数据网格高度
		/// </summary>
		/// <param name="c">表格对象</param>
		/// <param name="d">最大高度</param>
		/// <param name="e">最小高度</param>
		/// <returns>行合计高</returns>
		internal int MeasureRowsHeight(DataGridView c, int d, int e)
		{
			// The height starts from the column header height.
			int o = c.ColumnHeadersHeight;
			if (c.Rows.Count > 0)
			{
				// With resizable rows, each row's real height plus one pixel per row is summed;
				// otherwise every row is counted at the template height. Example: header 23 and
				// four rows of 22 give 111, or 115 when rows are resizable.
				if (c.AllowUserToResizeRows)
				{
					foreach (DataGridViewRow by in c.Rows) o += by.Height;
					o += c.Rows.Count;
				}
				else o += c.Rows.Count * c.RowTemplate.Height;
			}
			if (d > 0) o = Math.Min(o, d);
			if (e > 0) o = Math.Max(o, e);
			return o;
		}

		/// <summary>
		/// 添加一行并写入各单元格的值
		/// </summary>
		/// <param name="c">单元格的值</param>
		/// <param name="d">表格对象</param>
		/// <returns>写入的内容</returns>
		internal string JoinCellValues(object[] c, DataGridView d)
		{
			string o = "";
			// Adds one row, and values past the last column are skipped. The returned text is the
			// strings from ResolveValue joined with no separator.
			int by = d.Rows.Add();
			for (int @do = 0; @do < c.Length; @do++)
			{
				if (@do >= d.Columns.Count) continue;
				o = o + (string)DataGridHelper.ResolveValue(d.Rows[by].Cells[@do], c[@do]);
			}
			return o;
		}

		/// <summary>
		/// 在指定位置插入一行并写入各单元格的值
		/// </summary>
		/// <param name="c">单元格的值</param>
		/// <param name="d">表格对象</param>
		/// <param name="e">插入行号</param>
		/// <returns>写入的内容</returns>
		internal string JoinCellValuesAt(object[] c, DataGridView d, int e)
		{
            string o = "";
			// A row is inserted at index e, which must lie within the current row range for Insert
			// to accept it.
			d.Rows.Insert(e, 1);
			for (int @do = 0; @do < c.Length; @do++)
			{
				if (@do >= d.Columns.Count) continue;
				o = o + (string)DataGridHelper.ResolveValue(d.Rows[e].Cells[@do], c[@do]);
			}
			return o;
		}

		/// <summary>
		/// 按小数位数舍入单元格的值
		/// </summary>
		/// <param name="c">表格单元</param>
		/// <param name="d">小数位数</param>
		internal void RoundCellValue(DataGridViewCell c, int d)
		{
			try
			{
				// A value that cannot convert to double throws, and the outer catch leaves the
				// cell unchanged. Math.Round uses midpoint-to-even rounding, so 2.5 at zero places
				// becomes 2.
				double o = Convert.ToDouble(c.Value);
				o = Math.Round(o, d);
				// The rounded double is stored first; if the cell rejects it, its text form is
				// stored instead.
				try
				{
					c.Value = o;
					return;
				}
				catch { }
				c.Value = o.ToString();
			}
			catch { }
		}

		/// <summary>
		/// 按列指定格式化类型
		/// </summary>
		/// <param name="c">数据视图</param>
		/// <param name="d">列号</param>
		/// <param name="e">数字小数点位数</param>
		internal void ApplyValueFormat(DataGridView c, int d, int e)
		{
			// An out-of-range column index returns without changes.
			if (c.Columns.Count <= d) return;
			TextHelpers2 o = new TextHelpers2();
			foreach (DataGridViewRow by in c.Rows)
			{
				try
				{
					object @do = by.Cells[d].Value;
					// Null and empty cells keep their value.
					if (@do == null || @do.ToString().Length == 0) continue;
					string s = o.FormatDecimal(Convert.ToDouble(@do), e);
					// The formatted text is written first; if the cell rejects text, the text is
					// parsed back to a double. A failure on one row is swallowed, and the loop
					// goes on.
					try
					{
						by.Cells[d].Value = s;
						continue;
					}
					catch { }
					by.Cells[d].Value = Convert.ToDouble(s);
				}
				catch { }
			}
		}

		/// <summary>
		/// 将表格各行内容连接成字符串
		/// </summary>
		/// <param name="c">数据视图</param>
		/// <param name="d">是否只输出有内容的行</param>
		/// <returns>行内容</returns>
		internal string BuildDelimitedLine(DataGridView c, bool d)
		{
            // Each cell is followed by the resource separator, including the last cell of a row,
            // so rows run on with no row break.
            string o = "";
			// Skips the new-row placeholder shown when users may add rows.
			for (int row = 0; row < c.Rows.Count; row++)
			{
				if (c.Rows[row].IsNewRow) continue;
				bool hasValue = false;
				string by = "";
				for (int @do = 0; @do < c.Columns.Count; @do++)
				{
					object value = c.Rows[row].Cells[@do].Value;
					string s = value != null ? value.ToString() : "";
					if (s.Length > 0) hasValue = true;
					by = by + s + GetResourceString(9686);
				}
				// When d is true, rows whose cells are all empty are dropped.
				if (!d || hasValue) o = o + by;
			}
            // The final character is cut, which is the end of the last separator appended.
            if (o.Length>0) o = o.Substring(0, o.Length - 1);
			return o;
		}

		/// <summary>
		/// 将逗号分隔的内容按列填入表格
		/// </summary>
		/// <param name="c">表格对象</param>
		/// <param name="d">逗号分隔的单元格内容</param>
		/// <returns>成功返回true</returns>
		internal bool FillCellsFromCsv(DataGridView c, String d)
		{
			// Existing rows are cleared before filling. Values are split on plain commas with no
			// quoting.
			c.Rows.Clear();
			string[] e = d.Split(',');
			int o = c.Columns.Count;
			if (e.Length <= 0) return true;
			// Row count is the value count divided by the column count, rounded up, so a partial
			// last row is kept. A grid with no columns divides by zero here. Convert.ToInt16 throws
			// when the quotient exceeds 32767.
			int by = Convert.ToInt16((e.Length + o - 1) / o);
			while (c.Rows.Count <= by) c.Rows.Add();
			// Example: 7 values and 3 columns give by = 3, and rows are added up to 4. Row 0 gets
			// values 0 to 2, row 1 gets 3 to 5, and row 2 gets value 6 in its first cell, after
			// which the method returns.
			int @do = 0;
			for (int image = 0; image < c.Rows.Count - 1; image++)
			{
				for (int @in = 0; @in < o && @do + @in < e.Length; @in++)
				{
					c.Rows[image].Cells[@in].Value = e[@do + @in];
				}
				@do += o;
				if (@do >= e.Length) return true;
			}
			return true;
		}

		/// <summary>
		/// 复制数据网格表格内容
		/// </summary>
		/// <param name="c">表格</param>
		/// <param name="d">列号</param>
		/// <param name="e">需导出行的ID集，为null时由表格取得</param>
		/// <returns>表格记录集</returns>
		internal DataTable GetColumnTable(DataGridView c, int d, List<int> e)
		{
			// The result has one string column named after the header text of column d.
			DataTable o = new DataTable();
			try
			{
				o.Columns.Add(c.Columns[d].HeaderText, typeof(String));
				if (e == null)
				{
					// With no row list, the indexes come from DataGridHelper.GetColumnIndexes and
					// are then used as row indexes.
					e = DataGridHelper.GetColumnIndexes(false, false, ref c);
				}
				foreach (int @do in e)
				{
					DataGridViewRow by = c.Rows[@do];
                    DataRow @if = o.NewRow();
                    @if[0] = DataGridHelper.GetCellValueText(by.Cells[d]);
					o.Rows.Add(@if);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged with code 1093, and the rows built so far are still returned.
				DiagnosticLogger.LogMessage(1093, ex.Message);
			}
			return o;
		}

		/// <summary>
        /// 将数据网格内容转换为数据表
        /// </summary>
        /// <param name="c">dataGridView控件对象</param>
        /// <returns>数据表</returns>
        internal DataTable ConvertGridToTable(DataGridView c)
		{
			// Columns are named after the grid column Name rather than the header text, and they
			// are untyped.
			DataTable okr = new DataTable();
			for (int by = 0; by < c.Columns.Count; by++)
			{
                okr.Columns.Add(new DataColumn(c.Columns[by].Name));
			}
			// Every row in Rows is copied, and a cell whose value is null leaves the field as
			// DBNull.
			for (int row = 0; row < c.Rows.Count; row++)
			{
				DataRow xnc = okr.NewRow();
				for (int by = 0; by < c.Columns.Count; by++)
				{
					DataGridViewRow pc = c.Rows[row];
					if (pc != null && pc.Cells[by].Value != null)
						xnc[by] = Convert.ToString(pc.Cells[by].Value);
				}
                okr.Rows.Add(xnc);
			}
			return okr;
		}

		/// <summary>
		/// 取得用于导出的数据表
		/// </summary>
		/// <param name="c">表格</param>
		/// <param name="d">为true时去掉空行</param>
		/// <returns>表格记录集</returns>
		internal DataTable GetExportTable(DataGridView c, bool d)
		{
			DataTable o = this.ConvertGridToTable(c);
			if (d)
			{
				TableUtilities by = new TableUtilities();
				return by.RemoveEmptyRows(o);
			}
			return o;
		}

		/// <summary>
		/// 将数据网格内容转换为按列对齐的文本
		/// </summary>
		/// <param name="c">dataGridView控件对象</param>
		/// <returns>文本内容</returns>
		internal string BuildCsvText(DataGridView c)
		{
			// Text is laid out in fixed-width columns measured by TextHelpers2.GetDisplayWidth
			// rather than by character count.
			string d = "";
			int by = c.Columns.Count;
			List<int> e = new List<int>();
			for (int image = 0; image < by; image++)
			{
				// Each column is at least 10 display units wide and widens to its longest trimmed
				// value.
				int @do = 10;
				for (int row = 0; row < c.Rows.Count; row++)
				{
					if (c.Rows[row] == null) continue;
					object @if = c.Rows[row].Cells[image].Value;
					if (@if == null) continue;
					@do = Math.Max(TextHelpers2.GetDisplayWidth(@if.ToString().TrimEnd()), @do);
				}
				e.Add(@do);
			}
			foreach (DataGridViewRow o in c.Rows)
			{
				if (o == null) continue;
				// Every row starts with a line break, and the text ends with two.
				d = d + Environment.NewLine;
				for (int image = 0; image < by; image++)
				{
					object value = o.Cells[image].Value;
					// Null cells show a resource placeholder, which is padded like any other
					// value.
					string and = value != null ? value.ToString() : GetResourceString(147290);
					// One padding string is appended per missing unit, and each is counted as one
					// unit; longer values are not cut. Example: a value of width 4 in a column of
					// width 10 gets six padding strings.
					for (int width = TextHelpers2.GetDisplayWidth(and); width < e[image]; width++)
					{
						and = and + GetResourceString(4592);
					}
					d = d + and;
					d = d + GetResourceString(147300);
				}
			}
			d = d + Environment.NewLine;
			d = d + Environment.NewLine;
			return d;
		}

        /// <summary>
        /// 取得表格列信息及各单元格内容
        /// </summary>
        /// <param name="c">表格</param>
        /// <returns>以分隔符连接的内容</returns>
        private string BuildColumnInfoText(DataGridView c)
        {
            // A null grid gives an empty string.
            if (c == null) return "";
            string d = "";
            foreach (DataGridViewColumn o in c.Columns)
            {
                // Each column contributes its name, value type and read-only flag, each followed
                // by the separator.
                d = d + o.Name + GetResourceString(147314) + o.ValueType.ToString() + GetResourceString(147314) + o.ReadOnly.ToString() + GetResourceString(147314);
            }
            if (d.IndexOf(GetResourceString(147314)) != -1)
				d = d.Remove(d.LastIndexOf('♂'));
            // A resource marker divides the column section from the cell section.
            d = d + GetResourceString(147320);
            if (c.Rows.Count <= 0) return d;
			// Cells are flattened row by row, with no marker between rows.
			foreach (DataGridViewRow o in c.Rows)
			{
                for (int @by = 0; @by < c.Columns.Count; @by++)
                {
                    d = d + (o.Cells[@by].Value != null ? o.Cells[@by].Value.ToString() : "") + GetResourceString(147314);
				}
            }
            if (d.IndexOf(GetResourceString(147314)) != -1)
                d = d.Remove(d.LastIndexOf('♂'));
            return d;
        }

		/// <summary>
		/// 获取单元格的显示矩形区域
		/// </summary>
		/// <param name="c">表格</param>
		/// <param name="d">列号</param>
		/// <param name="e">行号</param>
		/// <returns>矩形对象</returns>
		internal Rectangle GetCellBounds(DataGridView c, int d, int e)
		{
			// Passing true returns only the visible part of the cell; a cell that is not displayed
			// gives an empty rectangle.
			return c.GetCellDisplayRectangle(d, e, true);
		}

		/// <summary>
		/// 获取指定列中有空值存在的比率
		/// </summary>
		/// <param name="c">表格</param>
		/// <param name="d">列名</param>
		/// <returns>0-100之间整数</returns>
		internal int CalculateFillPercent(DataGridView c, string d)
		{
			int e = 0;
			double o;
			int by = 0;
			int @do = 0;
			// A missing column name returns 0.
			if (c.Columns.Contains(d))
			{
				e = c.Columns[d].Index;
				foreach (DataGridViewRow @if in c.Rows)
				{
					if (@if.Visible == false) continue;
					// Hidden rows are skipped, and whitespace-only text counts as blank.
					if (@if.Cells[e].Value == null || @if.Cells[e].Value.ToString().Trim().Length == 0)
					{
						by++;
					}
					@do++;
				}
				// Counts only visible rows. With no visible rows the ratio is taken as 0.
				// Example: 3 blank cells out of 12 visible rows returns 25.
				o = @do == 0 ? 0 : Convert.ToDouble(by) / Convert.ToDouble(@do);
			}
			else return 0;
			// Convert.ToInt32 rounds half to even, so 1 blank in 8 rows gives 12.5, which returns
			// 12.
			return Convert.ToInt32(o * 100);
		}

		/// <summary>
        /// 获取指定行各列的值
        /// </summary>
        /// <param name="c">表格DataGridViewRow</param>
        /// <returns>列名与值的对应表</returns>
        internal Hashtable MapCellsByColumn(DataGridViewRow c)
        {
            Hashtable d = new Hashtable();
            DataGridView e = c.DataGridView;
            // Keys are column names in column order. A row not attached to a grid returns an empty
            // table and logs code 9346.
            if (e != null)
            {
                for (int o = 0; o < e.Columns.Count; o++)
                    d.Add(e.Columns[o].Name, c.Cells[o].Value);
                return d;
            }
            DiagnosticLogger.LogMessage(9346, GetResourceString(147326));
            return d;
        }

        /// <summary>
        /// 按字段取得指定行的值
        /// </summary>
        /// <param name="c">表格对象</param>
        /// <param name="d">字段字符串，以逗号分隔</param>
        /// <param name="e">行号列表</param>
        /// <param name="o">是否在值前加前缀</param>
        internal object[,] GetSelectedValues(ref DataGridView c, String d, List<int> e, bool o)
		{
            // A null field list is treated as empty.
            if (d == null) d = "";
            new SettingsApp.MainForm();
            Hashtable @as = new Hashtable();
            // Builds a lookup from column name, or from header text when it differs from the name,
            // to column index.
            foreach (DataGridViewColumn by in c.Columns)
            {
                if (by.HeaderText == by.Name)
                {
                    if (!@as.ContainsKey(by.Name)) @as.Add(by.Name, by.Index);
                }
                else
                {
                    // When a header text differs from the column name, the first column with that
                    // header text wins.
                    if (!@as.ContainsKey(by.HeaderText)) @as.Add(by.HeaderText, by.Index);
                }
            }
            List<int> @do = new List<int>();
            List<int> @if = new List<int>();
            // Fields are split on ASCII and full-width commas.
            foreach (String o1 in d.Split(',', '，', ','))
            {
                String on = o1;
                // A field that is not found and does not start with the resource prefix is tried
                // again with the resource wrapper strings removed, when it has them, or added,
                // when it lacks them.
                if (!on.StartsWith(GetResourceString(18112)) && !@as.ContainsKey(on))
                {
                    string add = on;
                    if(on.StartsWith(GetResourceString(9662)) && on.EndsWith(GetResourceString(9668))){
                        add = on.Substring(1, on.Length - 2);
                    }else{
                        add = GetResourceString(9662) + on + GetResourceString(9668);
                    }
                    if(@as.ContainsKey(add)){
                        on=add;
                    }
                }
                if (@as.ContainsKey(on))
                {
                    // Each column is used once even when listed twice, and the listed order is
                    // kept.
                    int @int = Convert.ToInt32(@as[on]);
                    if (!@if.Contains(@int))
                    {
                        @if.Add(@int);
                        // Columns that pass IsValidConfig get their value replaced by
                        // BuildSummaryText.
                        bool obool = ResourceSettings.RuntimeSettings.IsValidConfig(c.Columns[@int].Name);
                        if(obool == true) @do.Add(@int);
                    }
                }
            }
            // The result is an n-by-1 array with one value per requested row index.
            int and = e.Count;
			object[,] sn = new object[and, 1];
			{
				for (int v = 0; v < and; v++)
				{
					DataGridViewRow @int = c.Rows[e[v]];
					object @null = null;
					// The first listed column with non-empty text wins. With none, the last listed
					// column's value is left, which may be null or empty. Example: with fields
					// "A,B", A empty and B "x", the result is "x".
					foreach (int e1 in @if)
					{
						@null = @int.Cells[e1].Value;
                        if (@null != null && @null.ToString().Length > 0)
                        {
                            if (!@do.Contains(e1))
                            {
                                break;
                            }
                            else
                            {
                                @null = DataGridHelper.BuildSummaryText(@int.Cells[e1]);
                                break;
                            }
                        }
					}
					sn[v, 0] = @null;
				}
			}

            // When o is true, every non-null result gets the resource prefix, empty strings
            // included.
            if (o)
            {
                for (int v = 0; v < and; v++)
                {
                    object @null = sn[v, 0];
                    if (@null != null)
                    {
                        sn[v, 0] = GetResourceString(147348) + @null.ToString();
                    }
                }
            }
            return sn;
		}

        /// <summary>
        /// 按保存的设置调整可见列的列宽
        /// </summary>
        /// <param name="c">表格</param>
        /// <param name="d">设置名称</param>
        internal void ApplyColumnWidths(ref DataGridView c, string d)
		{
			// The path is built from the data folder, the resource parts and the setting name, in
			// the same way as in SaveColumnSettings, so both reach the same file.
			ConfigFile e = new ConfigFile(UserDataStore.GetDataFilePath() + GetResourceString(147354) + d + GetResourceString(20146));
			foreach (DataGridViewColumn o in c.Columns)
			{
				if (!o.Visible) continue;
				int @as = e.GetInt(o.Name);
				// Stored widths of at most 10 or at least 500 are ignored, and the column keeps
				// its current width.
				if (@as <= 10) continue;
				if (@as >= 500) continue;
				o.Width = @as;
			}
		}

        /// <summary>
        /// 保存可见列的列宽
        /// </summary>
        /// <param name="c">表格</param>
        /// <param name="d">设置名称</param>
        internal void SaveColumnSettings(ref DataGridView c, string d)
		{
            ConfigFile e = new ConfigFile(UserDataStore.GetDataFilePath() + GetResourceString(147354) + d + GetResourceString(20146));
            foreach (DataGridViewColumn columns in c.Columns)
            {
                if (!columns.Visible) continue;
                // Columns at width 100 are skipped, so any value saved earlier for them stays in
                // the file.
                if (columns.Width == 100) continue;
                e.Update(columns.Name, columns.Width.ToString());
            }
            // After the widths, one fixed resource key and value pair is written.
            e.Insert(GetResourceString(25924), GetResourceString(488));
		}

		/// <summary>
		/// 按保存的设置调整行高
		/// </summary>
		/// <param name="c">表格对象</param>
		/// <param name="d">设置名称</param>
		internal void LoadColumnSettings(ref DataGridView c, string d)
		{
			// Returns when the grid is null, has no rows, or has no saved setting.
			if (c == null) return;
			int e = c.Rows.Count;
			if (e == 0) return;
			string o = SettingsManager.GetSettingValue(d + GetResourceString(147368));
			if (o.Length == 0) return;
			// Pieces without '=' are skipped, and the rest are read as index=height.
			string[] @as = o.Split('[', ']');
			foreach (string @do in @as)
			{
				if (@do.IndexOf('=') == -1) continue;
				try
				{
					int @on = Convert.ToInt32(@do.Remove(@do.IndexOf('=')));
					// Processing stops at the first index above the row count.
					if (@on > e) return;
					int or = Convert.ToInt32(@do.Substring(@do.IndexOf('=') + 1));
					// Heights are clamped to the range 10 to 500, so 3=800 sets row 3 to 500.
					// Pieces that fail to parse or index are skipped by the catch.
					or = Math.Min(or, 500);
					or = Math.Max(or, 10);
					c.Rows[@on].Height = or;
				}
				catch { }
			}
		}

		/// <summary>
		/// 保存行高
		/// </summary>
		/// <param name="c">表格</param>
		/// <param name="d">设置名称</param>
		internal void SaveGridLayout(ref DataGridView c, string d)
		{
			// Only rows whose height differs from the template height are stored, each as an index
			// and a height between resource markers.
			int e = c.RowTemplate.Height;
			string o = "";
			int @as;
			DataGridViewRow by;
			for (@as = 0; @as < c.Rows.Count; @as++)
			{
				by = c.Rows[@as];
				if (by == null) continue;
				if (by.Height == e) continue;
				string @do = o;
				string[] s = new string[6];
				s[0] = @do; s[1] = GetResourceString(9662); s[2] = @as.ToString(); s[3] = GetResourceString(20218); s[4] = by.Height.ToString();
				s[5] = GetResourceString(9668);
				o = string.Concat(s);
			}
			// Saved under the same key that LoadColumnSettings reads. An empty string is saved
			// when no row differs.
			SettingsManager.TrySaveSetting(d + GetResourceString(147368), o, true);
		}

		/// <summary>
		/// All literal text in this class is looked up by number in StringResources.StringTable.
		/// </summary>
		private static string GetResourceString(int c)
		{
			return StringResources.StringTable.GetString(c);
		}
	}
}
