/*
 * Exposes the main form's grid, tool strip, tree view, SolidWorks and helper-class operations as
 * static one-line wrappers that take loosely typed object arguments, cast each one to the concrete
 * type it needs and forward to a single property, indexer or method. None of the wrappers keeps
 * state: whatever they read or change lives in the objects passed in or in the called helpers. A
 * wrong argument type fails at the cast with InvalidCastException, and a null argument to a
 * wrapper that calls an instance member reaches that call and throws NullReferenceException there.
 * Every wrapper is marked NoInlining, so the JIT keeps each one as its own call rather than
 * folding it into its callers.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using System.Drawing;
using SolidWorks.Interop.swconst;
using System.Collections;
using System.Runtime.CompilerServices;
namespace App.Forms2
{
    internal partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Places the node at position index in the collection; nodes from that position onward
        /// move down one place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertTreeNode(object nodes, int index, object node)
        {
            ((System.Windows.Forms.TreeNodeCollection)nodes).Insert(index, (System.Windows.Forms.TreeNode)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveTreeNode(object nodes, object node)
        {
            ((System.Windows.Forms.TreeNodeCollection)nodes).Remove((System.Windows.Forms.TreeNode)node);
        }

        /// <summary>
        /// Disposes nothing itself. It hands the target to ErrorLogger.ReportError, which decides
        /// what happens to the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeHandle(object target)
        {
            ErrorReporting.ErrorLogger.ReportError(target);
        }

        /// <summary>
        /// Passes the grid, the three flags and the title to ExcelExporter.ExportGridToExcel in the
        /// order received. The flags are positional bools, so swapping two of them at a call site
        /// changes the export without any compile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyGridSettings(object exporter, object grid, bool firstFlag, bool secondFlag, object title, bool thirdFlag)
        {
            ((ExcelExport.ExcelExporter)exporter).ExportGridToExcel((System.Windows.Forms.DataGridView)grid, firstFlag, secondFlag, (string)title, thirdFlag);
        }

        /// <summary>
        /// Form.Close raises FormClosing, where a handler can cancel the close. Closing the form
        /// that was passed to Application.Run ends the message loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object form)
        {
            ((System.Windows.Forms.Form)form).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object text, object prefix)
        {
            // string.StartsWith(string) compares with the current culture. An empty prefix always
            // matches, so "Part1".StartsWith("") is true, and a null prefix throws
            // ArgumentNullException.
            return ((string)text).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BoxBoolean(bool value)
        {
            // Returns whatever TextFileHelper.SelectBoolText produces for the flag. The bool is
            // not boxed here.
            return ValueComparison.TextFileHelper.SelectBoolText(value);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCountOfEntries(object list)
        {
            // The cast needs exactly a List<CutListBuilder>. Generic lists are invariant, so a
            // list with any other element type fails the cast even if its elements would convert.
            return ((List<CutListExport.CutListBuilder>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRecordListCount(object list)
        {
            // Count is the number of stored entries, 0 for an empty list, and not the list's
            // capacity.
            return ((List<ComboNamespace.CacheEntry>)list).Count;
        }


        /// <summary>
        /// IsRoot and IsSuppressed are read straight from the SolidWorks component on every call,
        /// with no caching here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRootComponent(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).IsRoot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComponentSuppressed(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).IsSuppressed();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOrdinalValue(object component)
        {
            // Returns the int that DependencyScanner.GetSuppressionState gives for the component.
            // It is a separate call from the bool read by IsComponentSuppressed.
            return AssemblyDependencies.DependencyScanner.GetSuppressionState(component);
        }


        /// <summary>
        /// The three Resolve wrappers forward to ModelReport.FormatMass, FormatSurfaceArea and
        /// FormatVolume. Only the volume call takes a digits count, which is passed through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveFirstObject(object value)
        {
            return FeatureReport.ModelReport.FormatMass(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveSecondObject(object value)
        {
            return FeatureReport.ModelReport.FormatSurfaceArea(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveIndexedObject(object value, int digits)
        {
            return FeatureReport.ModelReport.FormatVolume(value, digits);
        }



        /// <summary>
        /// Loads the BoundingBox from the model through LoadLabel. The four getters below read
        /// Description and the three span texts back from the same box instance, each with one
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachModelDocument(object box, object model)
        {
            ((global::Geometry.BoundingBox)box).LoadLabel((SolidWorks.Interop.sldworks.ModelDoc2)model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttachedDocument(object box)
        {
            return ((global::Geometry.BoundingBox)box).Description();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCachedResult(object box)
        {
            return ((global::Geometry.BoundingBox)box).FirstSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentSelection(object box)
        {
            return ((global::Geometry.BoundingBox)box).SecondSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStoredValue(object box)
        {
            return ((global::Geometry.BoundingBox)box).ThirdSpanText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunModelOperation(object reader, object model, bool firstFlag, bool secondFlag, bool thirdFlag, bool fourthFlag, bool fifthFlag)
        {
            // The five flags reach ReadSheetProperties positionally in the order received, and the
            // reader's result is returned as object.
            return ((DrawingExport2.DrawingSheetReader)reader).ReadSheetProperties((SolidWorks.Interop.sldworks.ModelDoc2)model, firstFlag, secondFlag, thirdFlag, fourthFlag, fifthFlag);
        }





        /// <summary>
        /// Both values come straight from the SolidWorks body or face, with no unit conversion or
        /// rounding here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBodyFaceCount(object body)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)body).GetFaceCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFaceArea(object face)
        {
            return ((SolidWorks.Interop.sldworks.IFace2)face).GetArea();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateNumericEntry(double value, object label, short units, int decimals, bool flag)
        {
            // CreateNumericEntry and CreateScaledEntry take the same five arguments but go to
            // different formatters, NumericFormatter.FormatWithLabel and
            // UnitFormatter.FormatConverted. Choosing one wrapper over the other chooses the
            // formatting path.
            return Calculator.NumericFormatter.FormatWithLabel(value, label, units, decimals, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetLoopMeasure(object inspector, object loop, int precision)
        {
            // Passes the loop and precision to FaceInspector.MeasureRoundedDistance and returns
            // its double as is.
            return ((FaceGeometryAnalysis.FaceInspector)inspector).MeasureRoundedDistance((SolidWorks.Interop.sldworks.Loop2)loop, precision);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateScaledEntry(double value, object label, short units, int decimals, bool flag)
        {
            return CultureProvider.UnitFormatter.FormatConverted(value, label, units, decimals, flag);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemText(object item)
        {
            return ((System.Windows.Forms.ToolStripItem)item).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            // Trim strips only leading and trailing white space, so "  Width 12 " becomes "Width
            // 12" and the inner space stays.
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrangedElementCount(object elements)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)elements).Count;
        }

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for an index below 0 or at or past Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemAt(object items, int index)
        {
            return ((System.Windows.Forms.ToolStripItemCollection)items)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemTag(object item)
        {
            return ((System.Windows.Forms.ToolStripItem)item).Tag;
        }

        /// <summary>
        /// RemoveAt shifts every later item down one index. A loop that removes by index while
        /// counting upward therefore skips the item after each removal; counting down avoids this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveToolStripItemAt(object items, int index)
        {
            ((System.Windows.Forms.ToolStripItemCollection)items).RemoveAt(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            // ToolStripComboBox.Items is a ComboBox.ObjectCollection, which is why ClearComboItems
            // and AddComboItem cast to that type.
            return ((System.Windows.Forms.ToolStripComboBox)comboBox).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection)
        {
            // The returned enumerator starts before the first element, so the caller must call
            // MoveNext before reading Current. GetItemEnumerator below does the same for any
            // IEnumerable.
            return ((System.Windows.Forms.BaseCollection)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            // Visible, Selected, ReadOnly, Tag and Index are read through DataGridViewBand, so
            // these wrappers work for rows and columns alike.
            return ((System.Windows.Forms.DataGridViewBand)band).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            // Name is the key that GetColumnByName and GetCellByColumnName match on. HeaderText,
            // set by SetColumnHeaderText, only changes the caption shown, so changing it does not
            // affect those lookups.
            return ((System.Windows.Forms.DataGridViewColumn)column).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            // Add returns the zero-based index where the item landed. In a sorted combo box that
            // index follows the sort order, not the insertion order.
            return ((System.Windows.Forms.ComboBox.ObjectCollection)items).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            // When the grid lets users add rows, Count includes the blank new-row placeholder, so
            // a grid showing 3 data rows reports 4.
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemEnumerator(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByColumnName(object cells, object columnName)
        {
            // The name indexer matches the column's Name. An unknown name throws ArgumentException
            // instead of returning null.
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetKeyCount(object keys)
        {
            // Keys are unique, so this count equals the dictionary's entry count.
            return ((Dictionary<string, int>.KeyCollection)keys).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object suffix)
        {
            // EndsWith(string) is culture-sensitive and case-sensitive, so
            // "part.SLDPRT".EndsWith(".sldprt") is false.
            return ((string)text).EndsWith((string)suffix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignPair(object first, object second)
        {
            // Forwards both arguments unchanged to ProcessLauncher.AppendReplaced; nothing is
            // assigned in this wrapper.
            ShellHelpers.ProcessLauncher.AppendReplaced(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNamedIndex(object columns, object name)
        {
            // GetNamedIndex and GetNamedValue look up the same string name in a ColumnBuilder. One
            // goes through IndexOfColumn and the other through FindRow.
            return ((DataGridColumns.ColumnBuilder)columns).IndexOfColumn((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandSelected(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByIndex(object cells, int index)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapFirstResult(object path)
        {
            return FileUtilities.FileTools.GetTrailingName(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapSecondResult(object path)
        {
            return FileUtilities.FileTools.JoinSecondAndThird(path);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToArrayList(object list, object item)
        {
            // ArrayList.Add returns the new item's index, which equals the count before the add.
            // Adding to a list of 2 returns 2.
            return ((ArrayList)list).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreKeyedValue(object grid, object source, object target)
        {
            // Passes the grid, source and target to GridHelper.MoveColumnValues; this wrapper
            // stores nothing itself.
            App.GridHelpers.GridHelper.MoveColumnValues(grid, source, target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayListCount(object list)
        {
            return ((ArrayList)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNamedValue(object columns, object name)
        {
            return ((DataGridColumns.ColumnBuilder)columns).FindRow((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrayListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object band)
        {
            // Index is -1 while the band is not in a grid's collection. Otherwise it is the band's
            // zero-based position.
            return ((System.Windows.Forms.DataGridViewBand)band).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object rows)
        {
            // Add() creates one row with default cells and returns its index. While the new-row
            // placeholder is shown, the new row goes just before it.
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringIndexOf(object text, object value)
        {
            // IndexOf returns the zero-based start of the first match, or -1 when there is none.
            // For example, "Cut-List-Item1".IndexOf("-") is 3. The comparison is
            // culture-sensitive.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object headerText)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)headerText;
        }

        /// <summary>
        /// ValueType sets the type the column's cells hold, which the grid uses when formatting
        /// values and parsing edited text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnValueType(object column, System.Type valueType)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).ValueType = valueType;
        }

        /// <summary>
        /// Where a cell's own Style and its band's DefaultCellStyle both set a property, the cell's
        /// Style wins. SetCellStyle therefore overrides this band-level style for that one cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCellStyle(object band, object style)
        {
            ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridColumn(object columns, object column)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)columns).Add((System.Windows.Forms.DataGridViewColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandReadOnly(object band)
        {
            return ((System.Windows.Forms.DataGridViewBand)band).ReadOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyle(object cell, object style)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Style = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellReadOnly(object cell, bool readOnly)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).ReadOnly = readOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupMappedValue(object first, object second)
        {
            // Forwards both arguments to GridHelper.EyskfaKdD5 and returns its result unchanged.
            return App.GridHelpers.GridHelper.EyskfaKdD5(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetToolStripForeColor(object item)
        {
            return ((System.Windows.Forms.ToolStripItem)item).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreColorsEqual(System.Drawing.Color first, System.Drawing.Color second)
        {
            // Color equality compares the name and known-color state as well as the ARGB value. So
            // Color.White from GetWhiteColor is not equal to CreateColorFromRgb(255, 255, 255),
            // even though every channel matches.
            return first == second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseIntText(object text)
        {
            // Convert.ToInt32 returns 0 for null, throws FormatException on text such as "12a" and
            // throws OverflowException outside the Int32 range. "42" gives 42.
            return Convert.ToInt32((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareRangeValues(int first, int second, object source, object target)
        {
            // Returns the bool from ControlTagTracker.TrySyncTags, with the two ints and two
            // objects passed in the order received.
            return ControlTagTracking.ControlTagTracker.TrySyncTags(first, second, source, target);
        }

        /// <summary>
        /// Setting Checked to a different value raises the item's CheckedChanged event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuItemChecked(object menuItem, bool isChecked)
        {
            ((System.Windows.Forms.ToolStripMenuItem)menuItem).Checked = isChecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAliceBlueColor()
        {
            return Color.AliceBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object item, System.Drawing.Color color)
        {
            ((System.Windows.Forms.ToolStripItem)item).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripForeColor(object item, System.Drawing.Color color)
        {
            ((System.Windows.Forms.ToolStripItem)item).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }

        /// <summary>
        /// FromArgb(r, g, b) sets alpha to 255. Each channel must be between 0 and 255 or
        /// ArgumentException is thrown, so (0, 120, 215) works and 256 for any channel does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color CreateColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }
    }
}
