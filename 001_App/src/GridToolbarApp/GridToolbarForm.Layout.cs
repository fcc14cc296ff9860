namespace GridToolbarApp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    // The form's layout (its InitializeComponent), written from the fields and handlers the form's code uses: the context
    // menu that grid tools borrow (find box and button, column names, first row as headers, select column, wrap, row and
    // column resizing, the report and column-settings items that start hidden, a filter list, and the open/save/export/
    // refresh/help/close items, which have no handler in the code).
    internal partial class GridToolbarForm
    {
        /// <summary>The grid context menu, under the names its callers use.</summary>
        internal ContextMenuStrip GridContextMenu => contextMenu;
        internal ContextMenuStrip GridMenu => contextMenu;

        void InitializeComponent()
        {
            components = new Container();
            ContextMenuStrip menu = new ContextMenuStrip((IContainer)components);
            contextMenu = menu;
            SetControlName(menu, "contextMenu");
            AddDropDownOpenedHandler(menu, new EventHandler(ContextMenuOpened));

            searchBox = new ToolStripTextBox { Name = "searchBox", Size = new Size(160, 23) };
            SetToolTipText(searchBox, text2);
            AddKeyDownHandler(searchBox, new KeyEventHandler(SearchBoxKeyDown));
            element1 = MenuItem("element1", text1, GetSearchIcon(), EmptyHandler);
            element2 = MenuItem("element2", text3, GetSearchIcon(), SearchClick);
            AddToolStripItems(GetDropDownItems(element1), new ToolStripItem[] { (ToolStripItem)searchBox, (ToolStripItem)element2 });

            element3 = MenuItem("element3", text5, GetIconResource(), ShowColumnNames);
            element4 = MenuItem("element4", text6, null, UseFirstRowAsHeaders);
            selectColumnItem = MenuItem("element5", text7, null, SelectCurrentColumn);
            wrapColumnItem = MenuItem("element6", text8, null, WrapSelectedColumn);
            rowResizeItem = MenuItem("element7", text9, null, AllowRowResize);
            columnResizeItem = MenuItem("element8", text10, null, ToggleColumnResize);
            hiddenItem = MenuItem("hiddenItem", text11, GetIconResource(), ShowReport);
            SetItemVisible(hiddenItem, false);
            tooltipProvider = MenuItem("tooltipProvider", text12, GetIconResource(), ShowColumnSettings);
            SetItemVisible(tooltipProvider, false);

            ToolStripComboBox filter = new ToolStripComboBox { Name = "element9" };
            element9 = filter;
            AddComboItems(GetComboItems(filter), new object[] { text14, text15, text16 });
            SetMaxDropDownItems(filter, 20);
            SetToolTipText(filter, text13);
            AddSelectionChangedHandler(filter, new EventHandler(EmptyHandler));
            filterItem = MenuItem("element10", text17, GetFilterIcon(), EmptyHandler);
            AddToolStripItems(GetDropDownItems(filterItem), new ToolStripItem[] { filter });

            openItem = MenuItem("element11", text18, GetOpenIcon(), EmptyHandler);
            saveItem = MenuItem("element12", text19, GetSaveIcon(), EmptyHandler);
            exportItem = MenuItem("element13", text20, GetExportIcon(), EmptyHandler);
            refreshItem = MenuItem("element14", text21, GetRefreshIcon(), EmptyHandler);
            element15 = new ToolStripSeparator();
            helpItem = MenuItem("element16", text22, GetHelpIcon(), EmptyHandler);
            closeItem = MenuItem("element17", text23, GetCloseIcon(), EmptyHandler);

            AddToolStripItems(GetItems(menu), new ToolStripItem[] { (ToolStripItem)element1, (ToolStripItem)element3,
                (ToolStripItem)element4, (ToolStripItem)selectColumnItem, (ToolStripItem)wrapColumnItem, (ToolStripItem)rowResizeItem,
                (ToolStripItem)columnResizeItem, hiddenItem, tooltipProvider, (ToolStripItem)filterItem,
                (ToolStripItem)openItem, (ToolStripItem)saveItem, (ToolStripItem)exportItem, (ToolStripItem)refreshItem,
                (ToolStripItem)element15, (ToolStripItem)helpItem, (ToolStripItem)closeItem });

            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(284, 61));
            SetComponentName(this, "GridToolbarForm");
            SetControlText(this, text24);
            AddLoadHandler(this, new EventHandler(EmptyHandler));
        }

        static ToolStripMenuItem MenuItem(string name, object text, object image, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            SetItemName(item, name);
            SetItemText(item, text);
            if (image != null)
                SetItemImage(item, image);
            AddItemClickHandler(item, click);
            return item;
        }
    }
}
