/*
 * Declares the controls, menu items and state fields of a Windows Forms window that holds a
 * DataGridView, along with its Dispose override. The fields cover a DataGridView, one tool strip
 * with buttons, two context menu strips, many menu items, separators and a text box, plus a list
 * of DataTable objects, three untyped object slots and four boolean flags. None of them is
 * assigned here, so each starts at its default until other code sets it. Dispose releases the
 * components container only during explicit disposal, then always hands off to the base Form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GridEditor
{
    internal partial class GridEditorForm : Form
    {
        /// <summary>
        /// Dispose releases this container. It stays null unless other code assigns it, which is
        /// why Dispose checks for null before using it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.ToolStrip headerToggle;
        private System.Windows.Forms.ToolStripSeparator sessionToken;
        private System.Windows.Forms.ToolStripButton moveLeftButton;
        private System.Windows.Forms.ToolStripButton moveRightButton;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripMenuItem insertRowItem;
        private System.Windows.Forms.ToolStripMenuItem removeRowItem;
        private System.Windows.Forms.ToolStripSeparator startTime;
        private System.Windows.Forms.ToolStripMenuItem endTime;
        private System.Windows.Forms.ToolStripMenuItem insertColumnItem;
        private System.Windows.Forms.ToolStripMenuItem connectionString;
        private System.Windows.Forms.ToolStripSeparator queryBuilder;
        private System.Windows.Forms.ToolStripMenuItem gridView;
        private System.Windows.Forms.ToolStripMenuItem toolStrip;
        private System.Windows.Forms.ToolStripMenuItem statusBar;
        private System.Windows.Forms.ToolStripMenuItem menuItems;
        private System.Windows.Forms.ToolStripMenuItem progressBar;
        private System.Windows.Forms.ToolStripMenuItem dialogResult;
        private System.Windows.Forms.ToolStripMenuItem filterExpression;
        private System.Windows.Forms.ToolStripMenuItem sortOrder;
        private System.Windows.Forms.ToolStripMenuItem pageSize;
        private System.Windows.Forms.ToolStripMenuItem pageIndex;
        private System.Windows.Forms.ToolStripMenuItem rowCount;
        private System.Windows.Forms.ToolStripMenuItem columnMap;
        private System.Windows.Forms.ToolStripSeparator exportFormat;
        private System.Windows.Forms.ToolStripMenuItem reportTitle;
        private System.Windows.Forms.ToolStripMenuItem footerText;
        private System.Windows.Forms.ToolStripSeparator headerText;
        private System.Windows.Forms.ToolStripMenuItem logger;
        private System.Windows.Forms.ToolStripMenuItem cancelToken;
        private System.Windows.Forms.ToolStripSeparator watcher;
        private System.Windows.Forms.ToolStripMenuItem timer;
        private System.Windows.Forms.ToolStripMenuItem cache;
        private System.Windows.Forms.ToolStripMenuItem lookupTable;
        private System.Windows.Forms.ToolStripMenuItem selectionModel;
        /// <summary>
        /// This is declared as object rather than a control type, so any code that reads it must
        /// cast it. It starts null.
        /// </summary>
        private object layoutEngine;
        private System.Windows.Forms.ToolStripMenuItem formatter;
        private System.Windows.Forms.ToolStripMenuItem converter;
        private System.Windows.Forms.ToolStripMenuItem renameColumnItem;
        private System.Windows.Forms.ToolStripSeparator listener;
        private System.Windows.Forms.ToolStripMenuItem toggleSuffixItem;
        private System.Windows.Forms.ToolStripMenuItem togglePrefixItem;
        private System.Windows.Forms.ContextMenuStrip dataMemberName;
        private System.Windows.Forms.ToolStripMenuItem registry;
        private System.Windows.Forms.ToolStripMenuItem context;
        private System.Windows.Forms.ToolStripSeparator provider;
        private System.Windows.Forms.ToolStripMenuItem resolver;
        private System.Windows.Forms.ToolStripButton mapper;
        private System.Windows.Forms.ToolStripButton serializer;
        private System.Windows.Forms.ToolStripMenuItem removeColumnItem;
        /// <summary>
        /// This is also typed as object and starts null, so any user must cast it and handle the
        /// unassigned case.
        /// </summary>
        private object reader;
        private System.Windows.Forms.ToolStripMenuItem shiftLeftItem;
        private System.Windows.Forms.ToolStripMenuItem shiftRightItem;
        private System.Windows.Forms.ToolStripSeparator profile;
        private System.Windows.Forms.ToolStripMenuItem copyColumnItem;
        private System.Windows.Forms.ToolStripMenuItem message;
        private System.Windows.Forms.ToolStripSeparator notice;
        private System.Windows.Forms.ToolStripMenuItem label;
        private System.Windows.Forms.ToolStripSeparator tooltip;
        private System.Windows.Forms.ToolStripMenuItem icon;
        private object theme;
        private System.Windows.Forms.ToolStripMenuItem locale;
        private System.Windows.Forms.ToolStripTextBox textBuffer;
        private System.Windows.Forms.ContextMenuStrip checksum;
        private System.Windows.Forms.ToolStripMenuItem openItem;
        private System.Windows.Forms.ToolStripMenuItem saveItem;
        private System.Windows.Forms.ToolStripMenuItem salt;
        private System.Windows.Forms.ToolStripMenuItem removeRowContextItem;
        private System.Windows.Forms.ToolStripSeparator anchor;
        private System.Windows.Forms.ToolStripMenuItem offset;
        private System.Windows.Forms.ToolStripMenuItem limit;
        private System.Windows.Forms.ToolStripMenuItem threshold;
        private System.Windows.Forms.ToolStripMenuItem weight;
        private System.Windows.Forms.ToolStripSeparator score;
        private System.Windows.Forms.ToolStripMenuItem selectionModelItem;
        private System.Windows.Forms.ToolStripSeparator converterSeparator;
        private System.Windows.Forms.ToolStripMenuItem iconSubItem;
        /// <summary>
        /// There is no initializer, so the list is null until other code creates it. Any code that
        /// reads it before then must allow for null.
        /// </summary>
        private List<DataTable> tables;
        /// <summary>
        /// Typed as object, so it can hold any value. It is null until assigned.
        /// </summary>
        private object filePath;
        /// <summary>
        /// Like the three flags below, this bool starts false until other code changes it.
        /// </summary>
        private bool isDirty;
        private bool autoSizeColumns;
        private bool confirmOnClose;
        private bool fitToWindow;

        /// <summary>
        /// Tells the runtime never to inline this method, so it always keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            // In the standard dispose pattern, c is true for an explicit Dispose call and false
            // when the finalizer runs. Managed objects such as the container are released only in
            // the true case, because during finalization they may already have been collected.
            if (c && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs whatever the value of c, so the base Form always gets to release its own handle
            // and child controls.
            base.Dispose(c);
        }
    }
}
