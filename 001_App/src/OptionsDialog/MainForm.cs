/*
 * Holds the state of a partial Windows Forms dialog class and releases its component container
 * when the form is disposed. The many `object` fields need a cast before any typed use, and the
 * `Dispose` override chains to `Form` so the base cleanup still runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using OptionsDialog;
using QRCodeEncoder=ThoughtWorks.QRCode.Codec.QRCodeEncoder;

namespace OptionsDialog {
    internal partial class MainForm : Form {
        /// <summary>
        /// Container whose components are released in `Dispose`; it may be null, and `Dispose` then
        /// skips it.
        /// </summary>
        private IContainer ComponentContainer;
        /// <summary>
        /// Fields declared as `object` hold any value, so reading one as a specific type needs a
        /// cast that throws `InvalidCastException` if the stored value differs.
        /// </summary>
        private object SessionToken;
        private object UserName;
        private object ConnectionString;
        private object CurrentUser;
        private object SelectedItem;
        private object ResultCache;
        private object StatusLabel;
        private object ToolbarPanel;
        private object GridView;
        private object HeaderText;
        private object DetailPanel;
        private object TitleBar;
        internal object ImageList;
        private object SearchBox;
        private object ExportPath;
        private object ImportPath;
        private object LogWriter;
        private object RetryCount;
        private object TimeoutSeconds;
        private object ButtonBar;
        private object MenuStrip;
        private object ContextMenu;
        private object DateFilter;
        private object StatusTimer;
        internal object LanguageCode;
        private object ThemeName;
        private object ColorScheme;
        private object FontFamily;
        private object WindowLayout;
        private object RecentFiles;
        private object PendingChanges;
        private object UndoStack;
        private object RedoStack;
        private object SplitterPosition;
        private object ScrollOffset;
        private object ZoomLevel;
        private object Tooltip;
        private object ProgressBar;
        private object DialogOwner;
        private object LastSavedAt;
        private object SelectionRange;
        private object FilterExpression;
        private object SortOrder;
        private object RowHeight;
        private object ColumnWidths;
        private object HistoryEntries;
        private object DraftBuffer;
        private object ClipboardData;
        private object ActiveTab;
        private object AutoSaveInterval;
        private object BackupPath;
        private object CursorPosition;
        private object ErrorMessage;
        private object BusyIndicator;
        private object ValidationRules;
        private object ValidationResult;
        private object ShortcutMap;
        private object PrinterSettings;
        private object PreviewImage;
        private object DocumentTitle;
        private object AuthorName;
        private object VersionTag;
        /// <summary>
        /// Unassigned `int` fields start at 0.
        /// </summary>
        private int RowCount;
        private object TagValue;
        /// <summary>
        /// Starts as null; calling `Add` on it before a list is assigned throws
        /// `NullReferenceException`.
        /// </summary>
        private List<string> RecentSearches;
        private object ExtraData;
        private int CurrentPage;
        private int PageSize;
        private int MaxRetries;
        /// <summary>
        /// Like `RecentSearches`, this and `SkippedLines` are null until a list is assigned to
        /// them.
        /// </summary>
        private List<string> ErrorLog;
        private List<string> SkippedLines;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // `disposing` is true only on an explicit `Dispose` call; on the finalizer path it is
            // false, and managed components are not touched because they may already be finalized.
            if (disposing && this.ComponentContainer != null) {
                this.ComponentContainer.Dispose();
            }
            // Runs on both paths and whether or not the container exists, so `Form` always gets to
            // release its own resources.
            base.Dispose(disposing);
        }
    }
}
