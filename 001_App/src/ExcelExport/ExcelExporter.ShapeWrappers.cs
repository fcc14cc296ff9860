using System;
using System.Collections;
using System.Windows.Forms;
using ExcelExport;

// ReSharper disable CheckNamespace

namespace ExcelExport
{
    internal partial class ExcelExporter
    {
        #region "   MessageBox   "

        /// <summary>
        /// Both text and caption are cast to string, so a null passes through but any other
        /// non-string type throws before the dialog opens; the button the user pressed comes back
        /// as the DialogResult.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        { return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon); }

        #endregion
        #region "   Functions   "

        /// <summary>
        /// Replaces every occurrence, so "a-b-c" with "-" and "_" gives "a_b_c"; a null text throws
        /// NullReferenceException, and an empty oldValue makes String.Replace throw
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReplaceText(object text, object oldValue, object newValue)
        { return ((string)text).Replace((string)oldValue, (string)newValue); }

        #endregion

        #region "   Array   "

        /// <summary>
        /// Fills the array from the static data of the field behind fieldHandle; that data must be
        /// at least as large as the array's contents, or the runtime throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitArray(object array, System.RuntimeFieldHandle fieldHandle)
        { System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle); }

        #endregion
        #region "   Convert   "

        /// <summary>
        /// Parses with the current culture, so "1.5" reads as one and a half only where the period
        /// is the decimal separator; a null string yields 0, and text that is not a number throws
        /// FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ParseFloat(object text)
        { return System.Convert.ToSingle((string)text); }
        /// <summary>
        /// Goes through IConvertible, so a null value gives 0 and a double beyond the float range
        /// becomes infinity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ToSingle(object value)
        { return System.Convert.ToSingle(value); }

        #endregion
        #region "   Hashtable   "

        /// <summary>
        /// The indexer adds the key or overwrites its existing value, so a duplicate key never
        /// throws, but a null key throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHashtableValue(object table, object key, object value)
        { ((System.Collections.Hashtable)table)[key] = value; }

        #endregion

        #region "   Range   "

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntireRow(object range) { return ((Microsoft.Office.Interop.Excel.Range)range).EntireRow; }
        /// <summary>
        /// Range.Insert shifts the existing cells to make room; shift and copyOrigin pass straight
        /// to Excel, where a missing value lets Excel choose the direction and the formatting
        /// source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertRange(object range, object shift, object copyOrigin)
        { return ((Microsoft.Office.Interop.Excel.Range)range).Insert(shift, copyOrigin); }

        #endregion
        #region "   Math   "

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ToDouble(object value)
        { return System.Convert.ToDouble(value); }
        /// <summary>
        /// Math.Round rounds midpoints to the even neighbour, so 2.5 with 0 digits gives 2 and 3.5
        /// gives 4; digits outside 0 to 15 throw ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits) { return System.Math.Round(value, digits); }

        #endregion

        #region "    Excel Object   "

        #region "   Worksheet   "

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ActivateSheet(object sheet)
        { ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate(); }
        /// <summary>
        /// An int converts to itself, so this always returns the value it was given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(int value) { return System.Convert.ToInt32(value); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object sheet)
        { return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Columns; }
        /// <summary>
        /// Excel reads the width in character units of the standard font, not in points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object range, object width)
        { ((Microsoft.Office.Interop.Excel.Range)range).ColumnWidth = width; }
        /// <summary>
        /// The index is passed to Worksheet.Pictures as it is; the result is returned as object and
        /// still needs the Picture cast that SetPictureLeft and SetPictureTop apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPicture(object sheet, object index)
        { return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Pictures(index); }
        /// <summary>
        /// Range.Left and Range.Top are distances in points from the sheet's upper-left corner, the
        /// same unit SetPictureLeft and SetPictureTop expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLeft(object range)
        { return ((Microsoft.Office.Interop.Excel.Range)range).Left; }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureLeft(object picture, double left)
        { ((Microsoft.Office.Interop.Excel.Picture)picture).Left = left; }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTop(object range)
        { return ((Microsoft.Office.Interop.Excel.Range)range).Top; }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTop(object picture, double top)
        { ((Microsoft.Office.Interop.Excel.Picture)picture).Top = top; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHyperlinks(object range) { return ((Microsoft.Office.Interop.Excel.Range)range).Hyperlinks; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShapeRange(object picture) { return ((Microsoft.Office.Interop.Excel.Picture)picture).ShapeRange; }
        /// <summary>
        /// ShapeRange.Item takes an index or a shape name; GetShapeRange supplies the range this
        /// reads from.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShapeItem(object shapeRange, object index)
        { return ((Microsoft.Office.Interop.Excel.ShapeRange)shapeRange).Item(index); }

        #region "   Hyperlinks   "
        /// <summary>
        /// Only address is cast to string; anchor, subAddress, screenTip and textToDisplay reach
        /// Excel as object, so a missing value there is left for Excel to treat as omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddHyperlink(object hyperlinks, object anchor, object address, object subAddress, object screenTip, object textToDisplay)
        { return ((Microsoft.Office.Interop.Excel.Hyperlinks)hyperlinks).Add(anchor, (string)address, subAddress, screenTip, textToDisplay); }
        #endregion

        #endregion

        #region "   Shapes(ShapeRange)   "

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShapes(object sheet) { return ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Shapes; }
        /// <summary>
        /// Left, top, width and height are in points; the two MsoTriState flags decide whether the
        /// picture links to the file and whether a copy is saved in the workbook.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddPicture2(object shapes, object fileName, Microsoft.Office.Core.MsoTriState linkToFile, Microsoft.Office.Core.MsoTriState saveWithDocument, float left, float top, float width, float height)
        { return ((Microsoft.Office.Interop.Excel.Shapes)shapes).AddPicture((string)fileName, linkToFile, saveWithDocument, left, top, width, height); }

        #endregion

        #region "   Pictures(Picture)   "
        /// <summary>
        /// The converter argument passes to Pictures.Insert unchanged, and the inserted picture
        /// comes back as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertPicture(object pictures, object fileName, object converter)
        { return ((Microsoft.Office.Interop.Excel.Pictures)pictures).Insert((string)fileName, converter); }
        #endregion

        #endregion
        #region "   Call Procedures   "

        /// <summary>
        /// Runs Startup.Bootstrapper.Initialize with no arguments and returns nothing, so any
        /// failure in it reaches the caller as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitialization() { Startup.Bootstrapper.Initialize(); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunSecondaryStep() { Diagnostics2.Bootstrapper.Run(); }
        #endregion
    }
}
