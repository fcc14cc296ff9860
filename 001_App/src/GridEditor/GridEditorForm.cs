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
        /// Designer-owned container; only components registered here are released by Dispose, so a
        /// field not added to it is not disposed through this path.
        /// </summary>
        private IContainer components;
        private object dataGrid;
        private object headerToggle;
        private object sessionToken;
        private object searchText;
        private object selectedItem;
        private object outputPath;
        private object inputPath;
        private object retryCount;
        private object startTime;
        private object endTime;
        private object lastError;
        private object connectionString;
        private object queryBuilder;
        private object gridView;
        private object toolStrip;
        private object statusBar;
        private object menuItems;
        private object progressBar;
        private object dialogResult;
        private object filterExpression;
        private object sortOrder;
        private object pageSize;
        private object pageIndex;
        private object rowCount;
        private object columnMap;
        private object exportFormat;
        private object reportTitle;
        private object footerText;
        private object headerText;
        private object logger;
        private object cancelToken;
        private object watcher;
        private object timer;
        private object cache;
        private object lookupTable;
        private object selectionModel;
        private object layoutEngine;
        private object formatter;
        private object converter;
        private object handler;
        private object listener;
        private object buffer;
        private object queue;
        private object dataMemberName;
        private object registry;
        private object context;
        private object provider;
        private object resolver;
        private object mapper;
        private object serializer;
        private object parser;
        private object reader;
        private object writer;
        private object session;
        private object profile;
        private object account;
        private object message;
        private object notice;
        private object label;
        private object tooltip;
        private object icon;
        private object theme;
        private object locale;
        private object textBuffer;
        private object checksum;
        private object digest;
        private object nonce;
        private object salt;
        private object cursor;
        private object anchor;
        private object offset;
        private object limit;
        private object threshold;
        private object weight;
        private object score;
        /// <summary>
        /// Starts as null; a reader of this list must handle the null case unless it is assigned
        /// before use.
        /// </summary>
        private List<DataTable> tables;
        private object filePath;
        private bool isDirty;
        private bool autoSizeColumns;
        private bool confirmOnClose;
        private bool fitToWindow;

        /// <summary>
        /// NoInlining keeps Dispose as its own stack frame, so it still shows by name in a stack
        /// trace when disposal throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            // When c is false the call comes from the finalizer, and other managed objects may
            // already be finalized, so only a true c touches components.
            if (c && this.components != null)
            {
                // A null components means nothing was registered, so that case is skipped with no
                // exception.
                this.components.Dispose();
            }
            // The base call always runs, even when components is null, so the window handle and
            // base resources are released.
            base.Dispose(c);
        }
    }
}
