/*
 * Builds the editor window: a grid filling the form under a toolbar with nested menus, two context
 * menus, and handlers for loading and closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GridEditor
{

    internal partial class GridEditorForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout stays suspended on the grid, toolbar and context menus until every item is
        /// configured, then resumes once at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(GridEditorForm));
            dataGrid = new System.Windows.Forms.DataGridView();
            headerToggle = new System.Windows.Forms.ToolStrip();
            openButton = new System.Windows.Forms.ToolStripButton();
            mapper = new System.Windows.Forms.ToolStripButton();
            sessionToken = new System.Windows.Forms.ToolStripSeparator();
            insertRowItem = new System.Windows.Forms.ToolStripMenuItem();
            removeRowItem = new System.Windows.Forms.ToolStripMenuItem();
            startTime = new System.Windows.Forms.ToolStripSeparator();
            endTime = new System.Windows.Forms.ToolStripMenuItem();
            insertColumnItem = new System.Windows.Forms.ToolStripMenuItem();
            message = new System.Windows.Forms.ToolStripMenuItem();
            connectionString = new System.Windows.Forms.ToolStripMenuItem();
            queryBuilder = new System.Windows.Forms.ToolStripSeparator();
            gridView = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip = new System.Windows.Forms.ToolStripMenuItem();
            statusBar = new System.Windows.Forms.ToolStripMenuItem();
            menuItems = new System.Windows.Forms.ToolStripMenuItem();
            progressBar = new System.Windows.Forms.ToolStripMenuItem();
            dialogResult = new System.Windows.Forms.ToolStripMenuItem();
            filterExpression = new System.Windows.Forms.ToolStripMenuItem();
            sortOrder = new System.Windows.Forms.ToolStripMenuItem();
            pageSize = new System.Windows.Forms.ToolStripMenuItem();
            pageIndex = new System.Windows.Forms.ToolStripMenuItem();
            rowCount = new System.Windows.Forms.ToolStripMenuItem();
            columnMap = new System.Windows.Forms.ToolStripMenuItem();
            exportFormat = new System.Windows.Forms.ToolStripSeparator();
            reportTitle = new System.Windows.Forms.ToolStripMenuItem();
            footerText = new System.Windows.Forms.ToolStripMenuItem();
            headerText = new System.Windows.Forms.ToolStripSeparator();
            logger = new System.Windows.Forms.ToolStripMenuItem();
            cancelToken = new System.Windows.Forms.ToolStripMenuItem();
            watcher = new System.Windows.Forms.ToolStripSeparator();
            timer = new System.Windows.Forms.ToolStripMenuItem();
            cache = new System.Windows.Forms.ToolStripMenuItem();
            lookupTable = new System.Windows.Forms.ToolStripMenuItem();
            selectionModel = new System.Windows.Forms.ToolStripMenuItem();
            selectionModelItem = new System.Windows.Forms.ToolStripMenuItem();
            formatter = new System.Windows.Forms.ToolStripMenuItem();
            converter = new System.Windows.Forms.ToolStripMenuItem();
            removeColumnItem = new System.Windows.Forms.ToolStripMenuItem();
            renameColumnItem = new System.Windows.Forms.ToolStripMenuItem();
            listener = new System.Windows.Forms.ToolStripSeparator();
            toggleSuffixItem = new System.Windows.Forms.ToolStripMenuItem();
            togglePrefixItem = new System.Windows.Forms.ToolStripMenuItem();
            converterSeparator = new System.Windows.Forms.ToolStripSeparator();
            shiftLeftItem = new System.Windows.Forms.ToolStripMenuItem();
            shiftRightItem = new System.Windows.Forms.ToolStripMenuItem();
            profile = new System.Windows.Forms.ToolStripSeparator();
            copyColumnItem = new System.Windows.Forms.ToolStripMenuItem();
            notice = new System.Windows.Forms.ToolStripSeparator();
            label = new System.Windows.Forms.ToolStripMenuItem();
            moveLeftButton = new System.Windows.Forms.ToolStripButton();
            moveRightButton = new System.Windows.Forms.ToolStripButton();
            serializer = new System.Windows.Forms.ToolStripButton();
            dataMemberName = new System.Windows.Forms.ContextMenuStrip(components);
            registry = new System.Windows.Forms.ToolStripMenuItem();
            context = new System.Windows.Forms.ToolStripMenuItem();
            provider = new System.Windows.Forms.ToolStripSeparator();
            resolver = new System.Windows.Forms.ToolStripMenuItem();
            tooltip = new System.Windows.Forms.ToolStripSeparator();
            icon = new System.Windows.Forms.ToolStripMenuItem();
            iconSubItem = new System.Windows.Forms.ToolStripMenuItem();
            locale = new System.Windows.Forms.ToolStripMenuItem();
            textBuffer = new System.Windows.Forms.ToolStripTextBox();
            checksum = new System.Windows.Forms.ContextMenuStrip(components);
            openItem = new System.Windows.Forms.ToolStripMenuItem();
            saveItem = new System.Windows.Forms.ToolStripMenuItem();
            salt = new System.Windows.Forms.ToolStripMenuItem();
            removeRowContextItem = new System.Windows.Forms.ToolStripMenuItem();
            offset = new System.Windows.Forms.ToolStripMenuItem();
            weight = new System.Windows.Forms.ToolStripMenuItem();
            limit = new System.Windows.Forms.ToolStripMenuItem();
            threshold = new System.Windows.Forms.ToolStripMenuItem();
            anchor = new System.Windows.Forms.ToolStripSeparator();
            score = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            headerToggle.SuspendLayout();
            dataMemberName.SuspendLayout();
            checksum.SuspendLayout();
            SuspendLayout();

            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AllowUserToOrderColumns = true;
            dataGrid.AllowUserToResizeRows = false;
            dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dataGrid.Location = new System.Drawing.Point(0, 25);
            dataGrid.Margin = new System.Windows.Forms.Padding(0);
            dataGrid.MultiSelect = false;
            dataGrid.Name = GetLocalizedText(11584);
            dataGrid.RowTemplate.Height = 23;
            dataGrid.Size = new System.Drawing.Size(609, 372);
            dataGrid.TabIndex = 0;

            headerToggle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { openButton, mapper, sessionToken, insertRowItem, removeRowItem, startTime, endTime, converter, moveLeftButton, moveRightButton, serializer });
            headerToggle.Location = new System.Drawing.Point(0, 0);
            headerToggle.Name = GetLocalizedText(11602);
            headerToggle.Size = new System.Drawing.Size(609, 25);
            headerToggle.TabIndex = 8;
            headerToggle.Text = GetLocalizedText(11602);

            openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openButton.Name = GetLocalizedText(11626);
            openButton.Size = new System.Drawing.Size(36, 22);
            openButton.Text = GetLocalizedText(11652);
            openButton.Click += new System.EventHandler(BrowseForFile);

            mapper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            mapper.Image = (System.Drawing.Image)c.GetObject(GetLocalizedText(11660));
            mapper.ImageTransparentColor = System.Drawing.Color.Magenta;
            mapper.Name = GetLocalizedText(11702);
            mapper.Size = new System.Drawing.Size(36, 22);
            mapper.Text = GetLocalizedText(11732);
            mapper.Click += new System.EventHandler(SaveTablesToFile);

            sessionToken.Name = GetLocalizedText(11740);
            sessionToken.Size = new System.Drawing.Size(6, 25);

            insertRowItem.Name = GetLocalizedText(11760);
            insertRowItem.Size = new System.Drawing.Size(56, 25);
            insertRowItem.Text = GetLocalizedText(11780);
            insertRowItem.Click += new System.EventHandler(InsertBlankRow);

            removeRowItem.Name = GetLocalizedText(11790);
            removeRowItem.Size = new System.Drawing.Size(56, 25);
            removeRowItem.Text = GetLocalizedText(11814);
            removeRowItem.Click += new System.EventHandler(RemoveSelectedRows);

            startTime.Name = GetLocalizedText(11824);
            startTime.Size = new System.Drawing.Size(6, 25);

            endTime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { insertColumnItem, message, connectionString, queryBuilder, gridView, dialogResult, watcher, timer, selectionModel });
            endTime.Name = GetLocalizedText(11842);
            endTime.Size = new System.Drawing.Size(56, 25);
            endTime.Text = GetLocalizedText(11856);

            insertColumnItem.Name = GetLocalizedText(11866);
            insertColumnItem.Size = new System.Drawing.Size(136, 22);
            insertColumnItem.Text = GetLocalizedText(11888);
            insertColumnItem.Click += new System.EventHandler(InsertColumn);

            message.Name = GetLocalizedText(11900);
            message.Size = new System.Drawing.Size(136, 22);
            message.Text = GetLocalizedText(11942);
            message.Click += new System.EventHandler(AddColumnFromMenuItem);

            connectionString.Name = GetLocalizedText(11950);
            connectionString.Size = new System.Drawing.Size(136, 22);
            connectionString.Tag = GetLocalizedText(11978);
            connectionString.Text = GetLocalizedText(11986);
            connectionString.Click += new System.EventHandler(AddColumnFromMenuItem);

            queryBuilder.Name = GetLocalizedText(12000);
            queryBuilder.Size = new System.Drawing.Size(133, 6);

            gridView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStrip, statusBar, menuItems, progressBar });
            gridView.Name = GetLocalizedText(12018);
            gridView.Size = new System.Drawing.Size(136, 22);
            gridView.Text = GetLocalizedText(12042);

            toolStrip.Name = GetLocalizedText(12056);
            toolStrip.Size = new System.Drawing.Size(83, 22);
            toolStrip.Text = GetLocalizedText(1120);
            toolStrip.Click += new System.EventHandler(FillColumnWithMenuText);

            statusBar.Name = GetLocalizedText(12070);
            statusBar.Size = new System.Drawing.Size(83, 22);
            statusBar.Text = GetLocalizedText(10582);
            statusBar.Click += new System.EventHandler(FillColumnWithMenuText);

            menuItems.Name = GetLocalizedText(12084);
            menuItems.Size = new System.Drawing.Size(83, 22);
            menuItems.Text = GetLocalizedText(12098);
            menuItems.Click += new System.EventHandler(FillColumnWithMenuText);

            progressBar.Name = GetLocalizedText(12104);
            progressBar.Size = new System.Drawing.Size(83, 22);
            progressBar.Text = GetLocalizedText(9220);
            progressBar.Click += new System.EventHandler(FillColumnWithMenuText);

            dialogResult.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { filterExpression, sortOrder, pageSize, pageIndex, rowCount, columnMap, exportFormat, reportTitle, footerText, headerText, logger, cancelToken });
            dialogResult.Name = GetLocalizedText(12120);
            dialogResult.Size = new System.Drawing.Size(136, 22);
            dialogResult.Text = GetLocalizedText(12148);

            filterExpression.Name = GetLocalizedText(12162);
            filterExpression.Size = new System.Drawing.Size(131, 22);
            filterExpression.Text = GetLocalizedText(12178);
            filterExpression.Click += new System.EventHandler(AddColumnFromMenuItem);

            sortOrder.Name = GetLocalizedText(12194);
            sortOrder.Size = new System.Drawing.Size(131, 22);
            sortOrder.Text = GetLocalizedText(12210);
            sortOrder.Click += new System.EventHandler(AddColumnFromMenuItem);

            pageSize.Name = GetLocalizedText(12230);
            pageSize.Size = new System.Drawing.Size(131, 22);
            pageSize.Text = GetLocalizedText(12246);
            pageSize.Click += new System.EventHandler(AddColumnFromMenuItem);

            pageIndex.Name = GetLocalizedText(12262);
            pageIndex.Size = new System.Drawing.Size(131, 22);
            pageIndex.Text = GetLocalizedText(12278);
            pageIndex.Click += new System.EventHandler(AddColumnFromMenuItem);

            rowCount.Name = GetLocalizedText(12296);
            rowCount.Size = new System.Drawing.Size(131, 22);
            rowCount.Text = GetLocalizedText(12312);
            rowCount.Click += new System.EventHandler(AddColumnFromMenuItem);

            columnMap.Name = GetLocalizedText(12330);
            columnMap.Size = new System.Drawing.Size(131, 22);
            columnMap.Text = GetLocalizedText(12346);
            columnMap.Click += new System.EventHandler(AddColumnFromMenuItem);

            exportFormat.Name = GetLocalizedText(12366);
            exportFormat.Size = new System.Drawing.Size(128, 6);

            reportTitle.Name = GetLocalizedText(12384);
            reportTitle.Size = new System.Drawing.Size(131, 22);
            reportTitle.Text = GetLocalizedText(12400);
            reportTitle.Click += new System.EventHandler(AddColumnFromMenuItem);

            footerText.Name = GetLocalizedText(12416);
            footerText.Size = new System.Drawing.Size(131, 22);
            footerText.Text = GetLocalizedText(12432);
            footerText.Click += new System.EventHandler(AddColumnFromMenuItem);

            headerText.Name = GetLocalizedText(12442);
            headerText.Size = new System.Drawing.Size(128, 6);

            logger.Name = GetLocalizedText(12460);
            logger.Size = new System.Drawing.Size(131, 22);
            logger.Text = GetLocalizedText(1614);
            logger.Click += new System.EventHandler(AddColumnFromMenuItem);

            cancelToken.Name = GetLocalizedText(12476);
            cancelToken.Size = new System.Drawing.Size(131, 22);
            cancelToken.Text = GetLocalizedText(12492);
            cancelToken.Click += new System.EventHandler(AddColumnFromMenuItem);

            watcher.Name = GetLocalizedText(12500);
            watcher.Size = new System.Drawing.Size(133, 6);

            timer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { cache, lookupTable });
            timer.Name = GetLocalizedText(12518);
            timer.Size = new System.Drawing.Size(136, 22);
            timer.Text = GetLocalizedText(12542);

            cache.Name = GetLocalizedText(12556);
            cache.Size = new System.Drawing.Size(103, 22);
            cache.Tag = GetLocalizedText(12570);
            cache.Text = GetLocalizedText(12588);
            cache.Click += new System.EventHandler(AddColumnFromMenuItem);

            lookupTable.Name = GetLocalizedText(12600);
            lookupTable.Size = new System.Drawing.Size(103, 22);
            lookupTable.Tag = GetLocalizedText(12570);
            lookupTable.Text = GetLocalizedText(12618);
            lookupTable.Click += new System.EventHandler(AddColumnFromMenuItem);

            selectionModel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { selectionModelItem, formatter });
            selectionModel.Name = GetLocalizedText(12632);
            selectionModel.Size = new System.Drawing.Size(136, 22);
            selectionModel.Text = GetLocalizedText(12654);

            selectionModelItem.Name = GetLocalizedText(12668);
            selectionModelItem.Size = new System.Drawing.Size(103, 22);
            selectionModelItem.Tag = GetLocalizedText(12682);
            selectionModelItem.Text = GetLocalizedText(12588);
            selectionModelItem.Click += new System.EventHandler(AddColumnFromMenuItem);

            formatter.Name = GetLocalizedText(12698);
            formatter.Size = new System.Drawing.Size(103, 22);
            formatter.Tag = GetLocalizedText(12682);
            formatter.Text = GetLocalizedText(12618);
            formatter.Click += new System.EventHandler(AddColumnFromMenuItem);

            converter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { removeColumnItem, renameColumnItem, listener, toggleSuffixItem, togglePrefixItem, converterSeparator, shiftLeftItem, shiftRightItem, profile, copyColumnItem, notice, label });
            converter.Name = GetLocalizedText(12716);
            converter.Size = new System.Drawing.Size(56, 25);
            converter.Text = GetLocalizedText(12736);

            removeColumnItem.Name = GetLocalizedText(12746);
            removeColumnItem.Size = new System.Drawing.Size(184, 22);
            removeColumnItem.Text = GetLocalizedText(12772);
            removeColumnItem.Click += new System.EventHandler(RemoveSelectedColumn);

            renameColumnItem.Name = GetLocalizedText(12782);
            renameColumnItem.Size = new System.Drawing.Size(184, 22);
            renameColumnItem.Text = GetLocalizedText(12804);
            renameColumnItem.Click += new System.EventHandler(RenameColumn);

            listener.Name = GetLocalizedText(12816);
            listener.Size = new System.Drawing.Size(181, 6);

            toggleSuffixItem.Name = GetLocalizedText(12836);
            toggleSuffixItem.Size = new System.Drawing.Size(184, 22);
            toggleSuffixItem.Text = GetLocalizedText(12858);
            toggleSuffixItem.Click += new System.EventHandler(ToggleColumnSuffix);

            togglePrefixItem.Name = GetLocalizedText(12872);
            togglePrefixItem.Size = new System.Drawing.Size(184, 22);
            togglePrefixItem.Text = GetLocalizedText(12894);
            togglePrefixItem.Click += new System.EventHandler(ToggleColumnPrefix);

            converterSeparator.Name = GetLocalizedText(5864);
            converterSeparator.Size = new System.Drawing.Size(181, 6);

            shiftLeftItem.Name = GetLocalizedText(12908);
            shiftLeftItem.Size = new System.Drawing.Size(184, 22);
            shiftLeftItem.Text = GetLocalizedText(12936);
            shiftLeftItem.Click += new System.EventHandler(ShiftColumnLeft);

            shiftRightItem.Name = GetLocalizedText(12948);
            shiftRightItem.Size = new System.Drawing.Size(184, 22);
            shiftRightItem.Text = GetLocalizedText(12978);
            shiftRightItem.Click += new System.EventHandler(ShiftColumnRight);

            profile.Name = GetLocalizedText(6052);
            profile.Size = new System.Drawing.Size(181, 6);

            copyColumnItem.Name = GetLocalizedText(12990);
            copyColumnItem.Size = new System.Drawing.Size(184, 22);
            copyColumnItem.Text = GetLocalizedText(13040);
            copyColumnItem.Click += new System.EventHandler(CopyColumnValues);

            notice.Name = GetLocalizedText(6250);
            notice.Size = new System.Drawing.Size(181, 6);

            label.Name = GetLocalizedText(13056);
            label.Size = new System.Drawing.Size(184, 22);
            label.Text = GetLocalizedText(13112);
            label.Click += new System.EventHandler(SyncTableColumns);

            moveLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            moveLeftButton.Image = GetFirstResource();
            moveLeftButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            moveLeftButton.Name = GetLocalizedText(13134);
            moveLeftButton.Size = new System.Drawing.Size(23, 22);
            moveLeftButton.Text = GetLocalizedText(13134);
            moveLeftButton.ToolTipText = GetLocalizedText(13170);
            moveLeftButton.Click += new System.EventHandler(MoveColumnLeft);

            moveRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            moveRightButton.Image = GetSecondResource();
            moveRightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            moveRightButton.Name = GetLocalizedText(13184);
            moveRightButton.Size = new System.Drawing.Size(23, 22);
            moveRightButton.Text = GetLocalizedText(13184);
            moveRightButton.ToolTipText = GetLocalizedText(13220);
            moveRightButton.Click += new System.EventHandler(MoveColumnRight);

            serializer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            serializer.Image = (System.Drawing.Image)c.GetObject(GetLocalizedText(13234));
            serializer.ImageTransparentColor = System.Drawing.Color.Magenta;
            serializer.Name = GetLocalizedText(13272);
            serializer.Size = new System.Drawing.Size(24, 22);
            serializer.Text = GetLocalizedText(13298);
            serializer.Visible = false;
            serializer.Click += new System.EventHandler(SerializerButtonClick);

            dataMemberName.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { salt, removeRowContextItem, anchor, offset, limit, weight, threshold, score, registry, context, provider, resolver, tooltip, icon });
            dataMemberName.Name = GetLocalizedText(13306);
            dataMemberName.Size = new System.Drawing.Size(205, 270);

            registry.Name = GetLocalizedText(13344);
            registry.Size = new System.Drawing.Size(204, 22);
            registry.Text = GetLocalizedText(13366);
            registry.Click += new System.EventHandler(BuildColumnFilter);

            context.Name = GetLocalizedText(13388);
            context.Size = new System.Drawing.Size(204, 22);
            context.Text = GetLocalizedText(13412);
            context.Click += new System.EventHandler(MarkRepeatedValues);

            provider.Name = GetLocalizedText(13440);
            provider.Size = new System.Drawing.Size(201, 6);

            resolver.Name = GetLocalizedText(13460);
            resolver.Size = new System.Drawing.Size(204, 22);
            resolver.Text = GetLocalizedText(13488);
            resolver.Click += new System.EventHandler(RemoveEmptyColumns);

            tooltip.Name = GetLocalizedText(13510);
            tooltip.Size = new System.Drawing.Size(201, 6);

            icon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { iconSubItem, locale, textBuffer });
            icon.Name = GetLocalizedText(13552);
            icon.Size = new System.Drawing.Size(204, 22);
            icon.Text = GetLocalizedText(13600);

            iconSubItem.Name = GetLocalizedText(13614);
            iconSubItem.Size = new System.Drawing.Size(160, 22);
            iconSubItem.Text = GetLocalizedText(13660);
            iconSubItem.Click += new System.EventHandler(IconSubItemClick);

            locale.Name = GetLocalizedText(13672);
            locale.Size = new System.Drawing.Size(160, 22);
            locale.Text = GetLocalizedText(13718);
            locale.Click += new System.EventHandler(LocaleItemClick);

            textBuffer.Name = GetLocalizedText(13730);
            textBuffer.Size = new System.Drawing.Size(100, 23);

            checksum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { openItem, saveItem });
            checksum.Name = GetLocalizedText(13768);
            checksum.Size = new System.Drawing.Size(101, 48);

            openItem.Name = GetLocalizedText(13792);
            openItem.Size = new System.Drawing.Size(100, 22);
            openItem.Text = GetLocalizedText(11652);
            openItem.Click += new System.EventHandler(BrowseForFile);

            saveItem.Name = GetLocalizedText(13834);
            saveItem.Size = new System.Drawing.Size(100, 22);
            saveItem.Text = GetLocalizedText(11732);
            saveItem.Click += new System.EventHandler(SaveTablesToFile);

            salt.Name = GetLocalizedText(13876);
            salt.Size = new System.Drawing.Size(204, 22);
            salt.Text = GetLocalizedText(13920);
            salt.Click += new System.EventHandler(SaltItemClick);

            removeRowContextItem.Name = GetLocalizedText(13930);
            removeRowContextItem.Size = new System.Drawing.Size(204, 22);
            removeRowContextItem.Text = GetLocalizedText(11814);
            removeRowContextItem.Click += new System.EventHandler(CursorItemClick);

            offset.Name = GetLocalizedText(13974);
            offset.Size = new System.Drawing.Size(204, 22);
            offset.Text = GetLocalizedText(14018);
            offset.Click += new System.EventHandler(OffsetItemClick);

            weight.Name = GetLocalizedText(14028);
            weight.Size = new System.Drawing.Size(204, 22);
            weight.Text = GetLocalizedText(14072);
            weight.Click += new System.EventHandler(WeightItemClick);

            limit.Name = GetLocalizedText(14082);
            limit.Size = new System.Drawing.Size(204, 22);
            limit.Text = GetLocalizedText(14130);
            limit.Click += new System.EventHandler(LimitItemClick);

            threshold.Name = GetLocalizedText(14144);
            threshold.Size = new System.Drawing.Size(204, 22);
            threshold.Text = GetLocalizedText(14192);
            threshold.Click += new System.EventHandler(ThresholdItemClick);

            anchor.Name = GetLocalizedText(14206);
            anchor.Size = new System.Drawing.Size(201, 6);

            score.Name = GetLocalizedText(14248);
            score.Size = new System.Drawing.Size(201, 6);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(609, 397);
            Controls.Add(dataGrid);
            Controls.Add(headerToggle);
            Name = GetLocalizedText(14290);
            ShowIcon = false;
            Text = GetLocalizedText(14310);
            Load += new System.EventHandler(ApplyGridLayout);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(SaveOnClose);
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            headerToggle.ResumeLayout(false);
            headerToggle.PerformLayout();
            dataMemberName.ResumeLayout(false);
            checksum.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
