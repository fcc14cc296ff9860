/*
 * Collects exported slide data into a DataTable, one row per appended path, where callers write
 * text into the current row either by column name or by numeric position. The constructor caches
 * resource strings and stored settings, sets the position fields and builds the nine named string
 * columns. AppendRow starts each new row, and every write helper goes through AddColumnValue,
 * which creates a row, a named column or padding columns on demand. Writes either overwrite a cell
 * or append to the text that ReadCellText returns, while WriteRange adds numbers instead of
 * joining text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AppStorage;
using SwToolbarApp;
using TextFormatting;

namespace DrawingDocs
{
  internal class SlideExporter
  {
    /// <summary>
    /// Filled once in the constructor from the string table; nothing in this class refreshes them
    /// later.
    /// </summary>
    private string resourceText1;
    private string resourceText2;
    private string resourceText3;
    private string resourceText4;
    private string resourceText5;
    private string resourceText6;
    private string resourceText7;
    private string resourceText8;
    private string resourceText9;
    private string resourceText10;
    private string resourceText11;
    private string resourceText12;
    private string resourceText13;
    private string resourceText14;
    private string resourceText15;
    private string resourceText16;
    private string resourceText17;
    private string resourceText18;
    /// <summary>
    /// Text and bool forms of the same stored settings are both captured in the constructor, so
    /// they reflect the store as it was when this instance was built.
    /// </summary>
    private string flag4Text;
    private string flag5Text;
    private string afterUpdateText;
    private object secretValue;
    private string boolValueText;
    private object autoAddAuthorName;
    private object autoAddAuthorValue;
    private string flag0Text;
    private string flag1Text;
    private string strictModeText;
    private string previewText;
    private bool flag4;
    private bool flag5;
    private bool afterUpdate;
    private bool flag2;
    private bool boolValue;
    private bool flag8;
    private bool flag3;
    private bool flag0;
    private bool flag1;
    private bool strictMode;
    private bool preview;
    private object resourceLabel;
    private object emptyValue;
    private string scaleFactorText;
    private string startupValueText;
    private int layoutValue1;
    private int layoutValue2;
    private int layoutValue3;
    private int layoutValue4;
    private int layoutValue5;
    private int layoutValue6;
    private int layoutValue7;
    private int layoutValue8;
    private int layoutValue9;
    private int layoutValue10;
    private int layoutValue11;
    /// <summary>
    /// Names of the nine columns that BuildColumns creates, in this order; WriteRecord and
    /// ReadCellText find columns by these names.
    /// </summary>
    internal string HeaderColumn;
    internal string NotesColumn;
    internal string TitleColumn;
    internal string PathColumn;
    internal string SlideColumn;
    internal string IndexColumn;
    internal string LevelColumn;
    internal string NameColumn;
    internal string TypeColumn;
    /// <summary>
    /// Not assigned in the constructor, so it stays 0 and addresses the first built column, the one
    /// named by HeaderColumn.
    /// </summary>
    internal int SlideNumber;
    /// <summary>
    /// Positions into the column order set by BuildColumns: 1 is the notes column, 2 the title
    /// column, and so on up to 8 for the type column.
    /// </summary>
    internal int TableIndex;
    internal int PageNumber;
    internal int ShapeIndex;
    internal int ShapeCount;
    internal int ColumnCount;
    internal int RowIndex;
    internal int CellIndex;
    internal int CellCount;
    internal List<string> TitleLines;
    internal List<string> AuthorNames;
    internal int OffsetX;
    internal int OffsetY;
    internal bool IsLandscape;
    /// <summary>
    /// Prefix that AppendRow strips from incoming paths; while it is empty, paths are stored
    /// unchanged.
    /// </summary>
    internal string currentValue;
    internal DataTable DataTableSource;
    /// <summary>
    /// Row that every write targets; only AppendRow sets it, and it stays null until the first
    /// AppendRow or the first write that asks for a row.
    /// </summary>
    internal DataRow currentRow;
    private bool isBusy;
    internal bool IsReady;

    /// <summary>
    /// The column name fields must be assigned before BuildColumns runs, because BuildColumns uses
    /// them as the column names.
    /// </summary>
    internal SlideExporter()
    {
      this.resourceText1 = StringResources.StringTable.GetString(345264);
      this.resourceText2 = StringResources.StringTable.GetString(345332);
      this.resourceText3 = StringResources.StringTable.GetString(180446);
      this.resourceText4 = StringResources.StringTable.GetString(180418);
      this.resourceText5 = StringResources.StringTable.GetString(257742);
      this.resourceText6 = StringResources.StringTable.GetString(345384);
      this.resourceText7 = StringResources.StringTable.GetString(345500);
      this.resourceText8 = StringResources.StringTable.GetString(89698);
      this.resourceText9 = StringResources.StringTable.GetString(164958);
      this.resourceText10 = StringResources.StringTable.GetString(345592);
      this.resourceText11 = StringResources.StringTable.GetString(23522);
      this.resourceText12 = StringResources.StringTable.GetString(23536);
      this.resourceText13 = StringResources.StringTable.GetString(23550);
      this.resourceText14 = StringResources.StringTable.GetString(23564);
      this.resourceText15 = StringResources.StringTable.GetString(23578);
      this.resourceText16 = StringResources.StringTable.GetString(23592);
      this.resourceText17 = StringResources.StringTable.GetString(23606);
      this.resourceText18 = StringResources.StringTable.GetString(23620);
      this.flag4Text = UserDataStore.GetFlag4().ToString();
      this.flag5Text = UserDataStore.GetFlag5().ToString();
      this.afterUpdateText = UserDataStore.bAfterUpdate.ToString();
      this.secretValue = UserDataStore.ResolveSecret();
      this.boolValueText = UserDataStore.ReadBoolValue().ToString();
      this.autoAddAuthorName = UserDataStore.bAutoAddAuthorPPTName;
      this.autoAddAuthorValue = UserDataStore.bAutoAddAuthorPPTValue;
      this.flag0Text = UserDataStore.GetFlag0().ToString();
      this.flag1Text = UserDataStore.GetFlag1().ToString();
      this.strictModeText = UserDataStore.IsStrictModeEnabled().ToString();
      this.previewText = UserDataStore.IsPreviewEnabled().ToString();
      this.flag4 = UserDataStore.GetFlag4();
      this.flag5 = UserDataStore.GetFlag5();
      this.afterUpdate = UserDataStore.bAfterUpdate;
      this.flag2 = UserDataStore.GetFlag2();
      this.boolValue = UserDataStore.ReadBoolValue();
      this.flag8 = UserDataStore.GetFlag8();
      this.flag3 = UserDataStore.GetFlag3();
      this.flag0 = UserDataStore.GetFlag0();
      this.flag1 = UserDataStore.GetFlag1();
      this.strictMode = UserDataStore.IsStrictModeEnabled();
      this.preview = UserDataStore.IsPreviewEnabled();
      this.resourceLabel = ToolbarForm.ResourceLabel;
      this.emptyValue = ToolbarForm.EmptyValue;
      this.scaleFactorText = ToolbarForm.ScaleFactor.ToString();
      this.startupValueText = ToolbarForm.GetStartupValue().ToString();
      this.layoutValue1 = 10;
      this.layoutValue2 = 20;
      this.layoutValue3 = 11;
      this.layoutValue4 = 12;
      this.layoutValue5 = 13;
      this.layoutValue6 = 20;
      this.layoutValue7 = 30;
      this.layoutValue8 = 31;
      this.layoutValue9 = 50;
      this.layoutValue10 = 60;
      this.layoutValue11 = 70;
      this.HeaderColumn = StringResources.StringTable.GetString(345684);
      this.NotesColumn = StringResources.StringTable.GetString(345692);
      this.TitleColumn = StringResources.StringTable.GetString(345700);
      this.PathColumn = StringResources.StringTable.GetString(345710);
      this.SlideColumn = StringResources.StringTable.GetString(345720);
      this.IndexColumn = StringResources.StringTable.GetString(345730);
      this.LevelColumn = StringResources.StringTable.GetString(345740);
      this.NameColumn = StringResources.StringTable.GetString(345748);
      this.TypeColumn = StringResources.StringTable.GetString(345756);
      this.TableIndex = 1;
      this.PageNumber = 2;
      this.ShapeIndex = 3;
      this.ShapeCount = 4;
      this.ColumnCount = 5;
      this.RowIndex = 6;
      this.CellIndex = 7;
      this.CellCount = 8;
      this.TitleLines = new List<string>();
      this.AuthorNames = new List<string>();
      // Starting with an empty string rather than null lets AppendRow read its Length without a
      // null check.
      this.currentValue = "";
      this.BuildColumns();
    }

    /// <summary>
    /// Always assigns a fresh table, dropping any rows already collected, while currentRow still
    /// points at a row of the old table. If two resource names are identical, Columns.Add throws.
    /// </summary>
    internal void BuildColumns()
    {
      this.DataTableSource = new DataTable();
      this.DataTableSource.Columns.Add(this.HeaderColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.NotesColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.TitleColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.PathColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.SlideColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.IndexColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.LevelColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.NameColumn, typeof(string));
      this.DataTableSource.Columns.Add(this.TypeColumn, typeof(string));
    }

    /// <summary>
    /// Compares names case-insensitively by lowering both sides with the current culture; an empty
    /// AuthorNames list gives false, and a null name throws.
    /// </summary>
    internal bool HasAuthorName(string name)
    {
      bool result;
      name = name.ToLower();
      foreach (string text in this.AuthorNames)
      {
        if (text.ToLower() == name)
        {
          result = true;
          return result;
        }
      }
      result = false;
      return result;
    }

    internal void AppendRow(string path)
    {
      // Passing false for ensureRow matters: with true, AddColumnValue would call AppendRow again
      // when no row exists yet.
      this.AddColumnValue(this.PathColumn, -1, false);
      DataRow dataRow = this.DataTableSource.NewRow();
      this.DataTableSource.Rows.Add(dataRow);
      this.currentRow = dataRow;
      // For example, with currentValue "C:\Docs\" and path "C:\Docs\a.pptx", the stored path is
      // "a.pptx"; a path outside that prefix is stored in full.
      if (this.currentValue.Length > 0 && path.StartsWith(this.currentValue))
      {
        dataRow[this.PathColumn] = path.Substring(this.currentValue.Length);
      }
      else
      {
        dataRow[this.PathColumn] = path;
      }
    }

    /// <summary>
    /// Prepares the table for a write: it makes sure a table and a current row exist, adds a
    /// missing named column, and pads with generated columns up to a requested position. Passing -1
    /// skips the padding.
    /// </summary>
    internal void AddColumnValue(string columnName, int columnIndex, bool ensureRow)
    {
      if (this.DataTableSource == null)
      {
        // BuildColumns assigns its own new table, so the table created on this line is replaced
        // right away.
        this.DataTableSource = new DataTable();
        this.BuildColumns();
      }
      if (ensureRow && this.currentRow == null)
      {
        // The row created here has an empty path, so it is never shortened by the prefix.
        this.AppendRow("");
      }
      // Index-only callers pass an empty name, which skips adding a named column.
      if (columnName.Length > 0 && !this.DataTableSource.Columns.Contains(columnName))
      {
        this.DataTableSource.Columns.Add(columnName, typeof(string));
      }
      // Pads with generated columns until the column count exceeds columnIndex. With the nine
      // built columns and columnIndex 12, columns named with the resource prefix plus "9", "10",
      // "11" and "12" are added, giving a count of 13.
      if (columnIndex != -1)
      {
        string text = StringResources.StringTable.GetString(345770);
        while (this.DataTableSource.Columns.Count <= columnIndex)
        {
          this.DataTableSource.Columns.Add(text + this.DataTableSource.Columns.Count.ToString(), typeof(string));
        }
      }
    }

    /// <summary>
    /// Uses SlideNumber as a position, so with its value 0 this writes to the first column.
    /// </summary>
    internal void WriteSlideEntry(string value)
    {
      this.WriteValue(this.SlideNumber, value, false);
    }

    internal void WriteNotesEntry(string value)
    {
      this.WriteRecord(this.NotesColumn, value, false);
    }

    /// <summary>
    /// The value goes through MessageTemplates.FormatPair with the argument first, and the result
    /// then overwrites the notes cell.
    /// </summary>
    internal void WriteNotesFormatted(string value, string argument)
    {
      value = MessageTemplates.FormatPair(value, argument);
      this.WriteRecord(this.NotesColumn, value, false);
    }

    /// <summary>
    /// Appends to the current notes text instead of replacing it, so repeated calls build up one
    /// cell.
    /// </summary>
    internal void WriteNotesLine(string value)
    {
      this.WriteRecord(this.NotesColumn, value, true);
    }

    internal void WriteNotesLineFormatted(string value, string argument)
    {
      value = MessageTemplates.FormatPair(value, argument);
      this.WriteRecord(this.NotesColumn, value, true);
    }

    /// <summary>
    /// PageNumber is 2, so this writes to the third built column, which BuildColumns names
    /// TitleColumn.
    /// </summary>
    internal void WritePageNumber(int value)
    {
      this.WriteValue(this.PageNumber, value.ToString(), false);
    }

    internal void WritePageNumberLine(int value)
    {
      this.WriteValue(this.PageNumber, value.ToString(), true);
    }

    internal void WriteShapeEntry(string value)
    {
      this.WriteValue(this.ShapeIndex, value, false);
    }

    internal void WriteCountEntry(string value)
    {
      this.WriteValue(this.ShapeCount, value, false);
    }

    internal void WriteColumnEntry(string value)
    {
      this.WriteValue(this.ColumnCount, value, false);
    }

    internal void WriteRowEntry(string value)
    {
      this.WriteValue(this.RowIndex, value, false);
    }

    internal void WriteCellEntry(string value)
    {
      this.WriteValue(this.CellIndex, value, false);
    }

    internal void WriteCellLine(string value)
    {
      this.WriteValue(this.CellIndex, value, true);
    }

    /// <summary>
    /// The append flag is passed through, so the caller decides whether the formatted text replaces
    /// or extends the cell.
    /// </summary>
    internal void WriteCellFormatted(string value, bool append, string argument)
    {
      value = MessageTemplates.FormatPair(value, argument);
      this.WriteValue(this.CellIndex, value, append);
    }

    /// <summary>
    /// CellCount is 8, the position of the ninth built column, the type column.
    /// </summary>
    internal void WriteLevelEntry(string value, bool append)
    {
      this.WriteValue(this.CellCount, value, append);
    }

    internal void WriteLevelFormatted(string value, bool append, string argument)
    {
      value = MessageTemplates.FormatPair(value, argument);
      this.WriteValue(this.CellCount, value, append);
    }

    /// <summary>
    /// Writes by column name, creating the column and a current row if needed; with append, the old
    /// text comes first and the new value is added after it.
    /// </summary>
    internal void WriteRecord(string columnName, string value, bool append)
    {
      this.AddColumnValue(columnName, -1, true);
      if (append)
      {
        string oldValue = this.ReadCellText(columnName, -1);
        value = oldValue + value;
      }
      // currentRow cannot be null here, because AddColumnValue was called with ensureRow true.
      this.currentRow[columnName] = value;
    }

    /// <summary>
    /// Writes by position; AddColumnValue first pads the table so the position exists, then the
    /// value overwrites or extends that cell.
    /// </summary>
    internal void WriteValue(int columnIndex, string value, bool append)
    {
      this.AddColumnValue("", columnIndex, true);
      if (append)
      {
        string oldValue = this.ReadCellText("", columnIndex);
        value = oldValue + value;
      }
      this.currentRow[columnIndex] = value;
    }

    /// <summary>
    /// With append, an existing numeric cell is added to value: a cell holding "7" with value 5
    /// becomes "12". If the cell is empty or cannot be parsed, value is stored alone.
    /// </summary>
    internal void WriteRange(int columnIndex, int value, bool append)
    {
      this.AddColumnValue("", columnIndex, true);
      if (append)
      {
        string str = this.ReadCellText("", columnIndex);
        if (str.Length > 0)
        {
          try
          {
            // Convert.ToInt16 throws on text that is not numeric or lies outside -32768 to 32767;
            // the empty catch then keeps the unadded value.
            value += Convert.ToInt16(str);
          }
          catch
          {
          }
        }
      }
      this.currentRow[columnIndex] = value.ToString();
    }

    /// <summary>
    /// Returns the current row's text, or an empty string when there is no row or no matching
    /// column. A cell never written holds DBNull, whose ToString is empty, so appending to it gives
    /// just the new value.
    /// </summary>
    internal string ReadCellText(string columnName, int columnIndex)
    {
      if (this.currentRow == null)
      {
        return "";
      }
      // A valid position takes priority over the name; the name is only tried when the index is
      // negative or past the last column.
      if (columnIndex >= 0 && this.DataTableSource.Columns.Count > columnIndex)
      {
        return this.currentRow[columnIndex].ToString();
      }
      if (columnName.Length > 0 && this.DataTableSource.Columns.Contains(columnName))
      {
        return this.currentRow[columnName].ToString();
      }
      return "";
    }
  }
}
