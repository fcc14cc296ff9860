/*
 * Event handlers for a SolidWorks add-in window. On close, the tags of the checked boxes in one
 * panel are joined into a text control, and then three fixed-order control groups are saved under
 * named keys through ControlSettings. Menu handlers set a step mode in Counter001 using radio-like
 * checks, keep the checked tags of a filter menu in checkedItemNames, and mirror toggle items into
 * flags. ExportPartProperties writes the active part to DWG twice, next to its model file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;

namespace ApiBridge {
    internal partial class MainForm : Form {

        private void SaveCheckedItemsOnClose(object sender, FormClosingEventArgs e) {
            CheckBox box;
            try {
                string text = "";
                // Only tagged controls are counted; each one is cast to CheckBox, so a tagged
                // non-checkbox throws and the error is shown in the catch below.
                foreach (Control control in EdqMSVE1a4.Controls) {
                    if (control.Tag == null) {
                        continue;
                    }
                    box = (CheckBox)control;
                    if (box.Checked) {
                        // Each checked tag is followed by a newline, so two checked boxes tagged A
                        // and B give "A\r\nB\r\n" on Windows.
                        text = text + box.Tag.ToString() + Environment.NewLine;
                    }
                }
                // Holder199 is also slot 6 of the toolbar group, so setting its text before the
                // saves below makes the joined list part of what gets persisted.
                this.Holder199.Text = text;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            // These saves run even when the loop above failed, because the catch only reports the
            // message.
            ControlSettings.Save(GetToolbarControls(), "ToolbarControls");
            ControlSettings.Save(GetMenuControls(), "MenuControls");
            ControlSettings.Save(GetDialogControls(), "DialogControls");
        }

        private Control[] GetToolbarControls() {
            Control[] controls;
            // Each slot from 0 to 7 is filled exactly once; the array index, not the order of
            // assignment, sets the sequence handed to Save.
            controls = new Control[8];
            controls[3] = this.Holder172;
            controls[0] = this.Holder170;
            controls[1] = this.Holder171;
            controls[5] = this.Holder201;
            controls[4] = this.Holder250;
            controls[7] = this.Holder200;
            controls[2] = this.Holder173;
            controls[6] = this.Holder199;
            return controls;
        }

        private Control[] GetMenuControls() {
            Control[] controls;
            // All eleven slots are assigned, mixing designer fields with cast holders, and the
            // index order is the saved order.
            controls = new Control[11];
            controls[8] = this.layoutSummaryBox;
            controls[3] = (Control)(this.Holder223);
            controls[4] = (Control)(this.Holder212);
            controls[0] = (Control)(this.Holder225);
            controls[7] = this.ConfirmControl;
            controls[2] = (Control)(this.Holder226);
            controls[9] = (Control)(this.Holder239);
            controls[10] = (Control)(this.Holder255);
            controls[6] = this.FileListBox;
            controls[1] = (Control)(this.Holder224);
            controls[5] = (Control)(this.Holder211);
            return controls;
        }

        private Control[] GetDialogControls() {
            Control[] controls;
            controls = new Control[3];
            controls[0] = (Control)(this.Holder229);
            controls[1] = (Control)(this.Holder230);
            controls[2] = (Control)(this.Holder231);
            return controls;
        }

        private void HandleMenuItemClick(object sender, EventArgs e) {
            (sender as ToolStripMenuItem).ShowDropDown();
        }

        private void HandleExportClick(object sender, EventArgs e) {
            this.HandleStartExport((this.Holder167), null);
        }

        private void HandleDeleteKeyDown(object sender, KeyEventArgs e) {
            // Only the Delete key removes files; the removal handler is called directly with null
            // sender and arguments.
            if ((((e).KeyCode)) == Keys.Delete) {
                this.RemoveSelectedFiles(null, null);
            }
        }

        private void HandleFileDrop(object sender, DragEventArgs e) {
            // Accepts the drag only when the data carries file paths; the paths themselves are not
            // read here.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) {
                e.Effect = DragDropEffects.All;
                this.Cursor = Cursors.Default;
            }
        }

        private void HandleSelectAllClick(object sender, EventArgs e) {
            this.Holder176.ShowDropDown();
        }

        private void HandleSelectionClick(object sender, EventArgs e) {
            this.Holder181.ShowDropDown();
        }

        private void HandleStepOneClick(object sender, EventArgs e) {
            // Steps one to three behave as a radio group: each handler checks the clicked item,
            // clears the other two, and records the step number in Counter001.
            this.Counter001 = 1;
            this.Holder179.Checked = false; this.Holder178.Checked = false;
            (((ToolStripMenuItem)sender)).Checked = true;
            // Only step one shows the checkbox panel whose tags are gathered on close, and only
            // step three enables the filter menu.
            this.EdqMSVE1a4.Visible = true;
            this.Holder181.Enabled = false;
        }

        private void HandleStepTwoClick(object sender, EventArgs e) {
            this.Counter001 = 2;
            this.Holder181.Enabled = false;
            this.Holder179.Checked = false; this.Holder177.Checked = false;
            (((ToolStripMenuItem)sender)).Checked = true;
            this.EdqMSVE1a4.Visible = false;
        }

        private void HandleStepThreeClick(object sender, EventArgs e) {
            this.Counter001 = 3;
            (((ToolStripMenuItem)sender)).Checked = true;
            this.Holder181.Enabled = true;
            this.Holder178.Checked = false; this.Holder177.Checked = false;
            this.EdqMSVE1a4.Visible = false;
        }

        private void HandleFilterItemClick(object sender, EventArgs e) {
            ToolStripMenuItem item;
            item = (sender as ToolStripMenuItem);
            (item).Checked = !(item).Checked;
            this.CollectCheckedItemNames();
        }

        private void CollectCheckedItemNames() {
            List<string> names = new List<string>();
            // Every dropdown entry must be a ToolStripMenuItem, because the loop casts each one;
            // an item with a null Tag adds a null name.
            foreach (ToolStripMenuItem item in this.Holder181.DropDownItems) {
                if (item.Checked) {
                    names.Add((((string)(item.Tag))));
                }
            }
            this.checkedItemNames = names.ToArray();
        }

        /// <summary>
        /// showLabelsItem and hideLabelsItem are kept mutually exclusive, and Flag002 mirrors showLabelsItem.
        /// </summary>
        private void HandleShowClick(object sender, EventArgs e) {
            this.showLabelsItem.Checked = true;
            this.hideLabelsItem.Checked = false;
            this.Flag002 = true;
        }

        private void HandleHideClick(object sender, EventArgs e) {
            this.showLabelsItem.Checked = false;
            this.hideLabelsItem.Checked = true;
            this.Flag002 = false;
        }

        /// <summary>
        /// Inverts the sender's check and stores the new state in Flag003, so after a click the
        /// flag equals the item's check; the next handler does the same for Flag004.
        /// </summary>
        private void HandleMenuCheckToggle(object sender, EventArgs e) {
            ToolStripMenuItem item;
            item = sender as ToolStripMenuItem;
            (item).Checked = Flag003 = (item).Checked ? false : true;
        }

        private void HandleMenuCheckApply(object sender, EventArgs e) {
            ToolStripMenuItem item;
            item = sender as ToolStripMenuItem;
            (item).Checked = Flag004 = !((item).Checked);
        }

        private void ExportPartProperties() {
            SolidWorks.Interop.sldworks.ModelDoc2 model;
            SolidWorks.Interop.sldworks.PartDoc part;
            string outputPath; string modelName; object alignment; object views; double[] alignmentData; string[] viewNames;
            alignmentData = new double[12];
            viewNames = new string[2];
            // The active document must exist and, because of the cast below, must be a part.
            model = (SolidWorks.Interop.sldworks.ModelDoc2)(SwSession.Application.ActiveDoc);
            modelName = model.GetPathName();
            outputPath = model.GetPathName();
            // Cutting the last six characters removes the extension text, so C:\a\b.SLDPRT becomes
            // C:\a\b. and then C:\a\b.DWG.
            outputPath = outputPath.Substring(0, outputPath.Length - 6);
            outputPath = outputPath + "DWG";
            part = (SolidWorks.Interop.sldworks.PartDoc)(((object)(model)));
            // The twelve alignment values are three groups of 0, 0, 0, 1, passed boxed as an
            // object.
            alignmentData[0] = 0; alignmentData[1] = 0; alignmentData[2] = 0; alignmentData[3] = 1;
            alignmentData[4] = 0; alignmentData[5] = 0; alignmentData[6] = 0; alignmentData[7] = 1;
            alignmentData[8] = 0; alignmentData[9] = 0; alignmentData[10] = 0; alignmentData[11] = 1;
            alignment = alignmentData;
            viewNames[0] = ("*Front");
            viewNames[1] = ("All");
            views = viewNames;
            // The first export writes annotation views for the two named views.
            part.ExportToDWG(outputPath, modelName, (int)swExportToDWG_e.swExportToDWG_ExportAnnotationViews, false, alignment, false, false, 0, views);
            // The second export, for the sheet-metal flat pattern, goes to the same output path
            // with its own option value and no view list.
            part.ExportToDWG(outputPath, modelName, (int)swExportToDWG_e.swExportToDWG_ExportSheetMetal, true, alignment, false, false, 13, null);
        }
    }
}
