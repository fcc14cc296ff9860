using System.IO;
using System.Windows.Forms;
using FileRenameGrid;

namespace GridColumnTools
{
    // The row loading of the grid state (in no file; written from PartRenamer's two callers LoadGridFile/RefreshGridRow):
    // a path becomes one FileRenameRow, counted under its kind; a refresh reads the row again from its file.
    partial class GridStateLoader
    {
        internal void AddPathRow(string path)
        {
            if (FindRowByPath(path) != null)
                return;
            DataGridView grid = (DataGridView)Grid;
            FileRenameRow row = new FileRenameRow(grid.Rows[grid.Rows.Add()], path);
            switch (row.Kind)
            {
                case 1: PassOneCount++; break;
                case 2: PassTwoCount++; break;
                case 3: PassThreeCount++; break;
                default: PassFourCount++; break;
            }
            IsLoaded = true;
        }

        internal void RefreshRow(DataGridViewRow gridRow, bool dirty, string remark)
        {
            FileRenameRow row = new FileRenameRow(gridRow);
            if (File.Exists(row.fullpath))
                row.ParseRenameEntry(row.fullpath);
            else
                row.Remark(remark);
            IsDirty = dirty;
        }
    }
}
