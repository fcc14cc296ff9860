/*
 * Wraps a DataGridView to find rows by file path and to hold per-load grid state. The constructor
 * caches the positions of named columns and the visibility of two further columns, whose names
 * come from LookupConstant. Row lookups wrap each grid row in a FileRenameRow and compare its
 * path. The six pass counters are shared state that ResetCounters clears.
 */
using GridStyles;
using ImageCatalog;
using FileRenameGrid;
using Resources;
using System;
using System.Collections;
using System.Windows.Forms;

namespace GridColumnTools
{
    partial class GridStateLoader
    {
        
        private object lookupText = LookupConstant(133104);

        
		internal object Grid;

        internal int FirstColumnIndex;

        internal int ThirdColumnIndex;

        internal int FourthColumnIndex;

        internal int FifthColumnIndex;

        internal int SixthColumnIndex;

        internal bool IconColumnVisible = true;

        internal bool DetailColumnVisible = true;

        internal bool IsLoaded;

        internal object ChildState = new GridStyleSet();

        internal object ItemCache = new ImageResolver();

        internal int PassOneCount;

        internal int PassTwoCount;

        internal int PassThreeCount;

        internal int PassFourCount;

        internal int PassFiveCount;

        internal int PassSixCount;

        private int extraIndex;


		internal object defaultText = "";

        internal bool IsDirty;
		
        /// <summary>
        /// Column indexes and visibility are read once here, so they stay at their construction
        /// values if the grid's columns are later moved or shown. Every named column must already
        /// exist on the grid.
        /// </summary>
        internal GridStateLoader(ref DataGridView c) {
            Grid = c;

            FirstColumnIndex = ((DataGridView)Grid).Columns["product"].Index;
            ThirdColumnIndex = ((DataGridView)Grid).Columns["ordercode"].Index;
            FourthColumnIndex = ((DataGridView)Grid).Columns[(string)LookupConstant(133144)].Index;
            FifthColumnIndex = ((DataGridView)Grid).Columns["filename"].Index;
            SixthColumnIndex = ((DataGridView)Grid).Columns["md5"].Index;
            IconColumnVisible = c.Columns[(string)LookupConstant(133190)].Visible;
            DetailColumnVisible = c.Columns[(string)LookupConstant(133200)].Visible;
        }

        /// <summary>
        /// Sets all six pass counters back to zero.
        /// </summary>
        internal void ResetCounters() {
            PassOneCount = 0;
            PassTwoCount = 0;
            PassThreeCount = 0;
            PassFourCount = 0;
            PassFiveCount = 0;
            PassSixCount = 0;
        }

        /// <summary>
        /// Matching ignores case because both sides are lowered, so "C:\A.TXT" finds a row whose
        /// fullpath is "c:\a.txt". The first matching row in grid order is returned.
        /// </summary>
        internal DataGridViewRow FindRowByPath(string c) {
            c = c.ToLower();
            var enumerator = ((IEnumerable)((DataGridView)Grid).Rows).GetEnumerator();
            try
            {
                while (enumerator.MoveNext()) {
                    var current = (DataGridViewRow)enumerator.Current;
                    var d = new FileRenameRow(current);

                    // Rows that fail the IsModeOneOrTwo check are skipped, even when their path
                    // matches.
                    if (d.IsModeOneOrTwo()) {
                        if ((c == d.fullpath.ToLower()))
                            return current;
                    }
                }
            }
            finally { IDisposable e = (object)enumerator as IDisposable; if (e != null) e.Dispose(); }

            // Reached when no row matches, including when the grid has no rows.
            return null;
        }

        /// <summary>
        /// Turns an integer key into a value through ResourceLookup.GetString. The result is
        /// returned as object, so callers cast it to string.
        /// </summary>
        internal static object LookupConstant(int c) {
            return ResourceLookup.GetString(c);
        }
	}
}
