/*
 * Builds a map of column positions over a DataGridView and supplies small typed helpers for
 * working with its columns, rows and cells. The constructor stores the grid, looks up five columns
 * by names taken from StringResources.StringTable and keeps their Index values, then reads the
 * Visible flag of two more named columns. The static helpers take object arguments, cast them to a
 * grid, band, cell, collection, enumerator or RenameRow type, and forward one property or call, so
 * an argument of the wrong type throws InvalidCastException. ResetLayout clears six layout
 * counters apart from the constructor.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GridStyling;
using ToolbarIcons;
using Bootstrap2;
using StringResources;
using DataGridTools;
using RenameRow = FileRenameGrid.FileRenameRow;
using FileTools;
using SolidWorksDrawingTools2;
using DocumentExport;
using EmbeddedResources;

namespace GridLayout
{
    internal partial class GridColumnLoader
    {
        /// <summary>
        /// Every looked-up column must already exist on the grid. The DataGridViewColumnCollection
        /// string indexer returns null for an unknown name, and GetBandIndex or IsBandVisible then
        /// throws NullReferenceException, so construction fails. The indices are read once into
        /// ints and do not follow later reorders or removals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GridColumnLoader(ref DataGridView c)
        {
            GridColumnLoader.TraceStart();
            this.defaultText = GridColumnLoader.GetResourceString(28612);
            this.IsFirstVisible = true;
            this.IsSecondVisible = true;
            this.Formatter = new GridCellStyles();
            this.Lookup = new ToolbarIconCache();
            this.Grid = c;
            // Each value is the column's position in the Columns collection; for example, a name
            // matching the third column gives 2.
            this.NameColumnIndex = GridColumnLoader.GetBandIndex(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(this.Grid), GridColumnLoader.GetResourceString(28640)));
            this.IdColumnIndex = GridColumnLoader.GetBandIndex(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(this.Grid), GridColumnLoader.GetResourceString(16100)));
            this.PriceColumnIndex = GridColumnLoader.GetBandIndex(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(this.Grid), GridColumnLoader.GetResourceString(28652)));
            this.TotalColumnIndex = GridColumnLoader.GetBandIndex(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(this.Grid), GridColumnLoader.GetResourceString(28670)));
            this.StatusColumnIndex = GridColumnLoader.GetBandIndex(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(this.Grid), GridColumnLoader.GetResourceString(28686)));
            // Read through c, which refers to the same grid now held in Grid, so both flags
            // reflect the Visible state of those columns at construction time.
            this.IsFirstVisible = GridColumnLoader.IsBandVisible(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(c), GridColumnLoader.GetResourceString(28698)));
            this.IsSecondVisible = GridColumnLoader.IsBandVisible(GridColumnLoader.GetColumnByName(GridColumnLoader.GetColumns(c), GridColumnLoader.GetResourceString(28708)));
        }

        /// <summary>
        /// Zeroes the six position and size fields; HasRows, IsReady and counter keep their current
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetLayout()
        {
            this.Offset = 0;
            this.Width = 0;
            this.Height = 0;
            this.Depth = 0;
            this.Top = 0;
            this.Left = 0;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so
        /// EmbeddedResourceLoader.EnsureInitialized is called ahead of every helper in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridColumnLoader()
        {
            GridColumnLoader.InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TraceStart()
        {
            Loader2.DoNothing();
        }

        /// <summary>
        /// Returns the StringTable entry for the numeric key as object; callers such as
        /// GetColumnByName cast it to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object c)
        {
            return ((DataGridView)c).Columns;
        }

        /// <summary>
        /// Returns null instead of throwing when no column has the name d; a non-string d throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object c, object d)
        {
            return ((DataGridViewColumnCollection)c)[(string)d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object c)
        {
            return ((DataGridViewBand)c).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object c)
        {
            return ((DataGridViewBand)c).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Unwrap(object c)
        {
            return DataGridHelper.AddRowAndGet(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object c, object d)
        {
            ((RenameRow)c).colIcon = (Image)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmpty(object c)
        {
            return FileHelper.IsDeletableFile(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object c)
        {
            return ((DataGridViewRow)c).Cells;
        }

        /// <summary>
        /// Casts to System.Windows.Forms.BaseCollection, which DataGridViewCellCollection derives
        /// from, so the result of GetCells can be walked with MoveNextItem and CurrentItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenEnumerator(object c)
        {
            return ((BaseCollection)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CurrentItem(object c)
        {
            return ((IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyle(object c, object d)
        {
            ((DataGridViewCell)c).Style = (DataGridViewCellStyle)d;
        }

        /// <summary>
        /// Current is valid only after this returns true; once it returns false the walk is over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// Valid indices run from 0 to the cell count minus one; any other value throws
        /// ArgumentOutOfRangeException. A stored column index such as PriceColumnIndex picks the
        /// cell under that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d)
        {
            return ((DataGridViewCellCollection)c)[d];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object d)
        {
            ((DataGridViewCell)c).Value = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object c, bool d)
        {
            ((DataGridViewBand)c).Visible = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSecondIcon(object c, object d)
        {
            ((RenameRow)c).col2D = (Image)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasChildren(object c)
        {
            return ((RenameRow)c).IsModeOneOrTwo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullPath(object c)
        {
            return ((RenameRow)c).fullpath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPath(object c)
        {
            return DrawingViewHelper.HasExistingFile(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineValues(object c, object d)
        {
            return DocumentExporter.ComposeOutputPath(c, d);
        }

        /// <summary>
        /// File.Exists returns false without throwing for null, empty or unreachable paths; only a
        /// non-string argument throws here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }

        /// <summary>
        /// Holds string-table entry 28612, loaded in the constructor.
        /// </summary>
        private object defaultText;

        internal object Grid;

        internal int NameColumnIndex;

        internal int IdColumnIndex;

        internal int PriceColumnIndex;

        internal int TotalColumnIndex;

        internal int StatusColumnIndex;

        internal bool IsFirstVisible;

        internal bool IsSecondVisible;

        internal bool HasRows;

        /// <summary>
        /// Created anew in each constructor as a GridCellStyles and a ToolbarIconCache but typed as
        /// object, so users must cast them back.
        /// </summary>
        internal object Formatter;

        internal object Lookup;

        internal int Offset;

        internal int Width;

        internal int Height;

        internal int Depth;

        internal int Top;

        internal int Left;

        private int counter;

        internal bool IsReady;
    }
}
