/*
 * Exports bill-of-materials tables from the active SolidWorks document. A click on the Run button
 * walks the document's feature tree, and each feature whose type name matches a string-table entry
 * is cast to a BomFeature and passed to ExportBomTables. That method loops over every table
 * annotation and every configuration, logging entries through WindowAutomator and calling
 * SetTableTitle for each pair. A 300 ms timer clears isBusy. PositionAnnotation moves the stored
 * annotation using mathUtility and the inverse of viewTransform.
 */
namespace BomExport
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;

    internal partial class BomExportForm : Form
    {
        private bool isActive;
        /// <summary>
        /// TimerTick resets this to false on its next tick, so a true value lasts at most about one
        /// 300 ms timer interval.
        /// </summary>
        private bool isBusy;
        private SolidWorks.Interop.sldworks.ModelDoc2 model;
        private SolidWorks.Interop.sldworks.SelectionMgr selectionManager;
        private SolidWorks.Interop.sldworks.View view;
        private SolidWorks.Interop.sldworks.Annotation annotation;
        private object currentObject;
        private SolidWorks.Interop.sldworks.MathUtility mathUtility;
        /// <summary>
        /// PositionAnnotation applies the inverse of this transform to the coordinates it receives
        /// before it moves the annotation.
        /// </summary>
        private SolidWorks.Interop.sldworks.MathTransform viewTransform;
        private IContainer components;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label lbl_filename;
        private System.Windows.Forms.Label lbl_savelocation;
        private System.Windows.Forms.GroupBox gb_save;
        private System.Windows.Forms.TextBox txt_saveloc;
        private System.Windows.Forms.TextBox txt_filename;
        private System.Windows.Forms.Label lbl_info;

        internal BomExportForm()
        {
            this.InitializeComponent();
        }

        private void FormLoad(object sender, EventArgs e)
        {
            this.LoadActiveDocument();
        }

        internal int ValidateSelection()
        {
            SolidWorks.Interop.sldworks.SelectionMgr selectionMgr = (SolidWorks.Interop.sldworks.SelectionMgr)this.model.SelectionManager;
            // A mark of -1 counts selections whatever their mark, so this branch is taken only
            // when nothing at all is selected.
            if (selectionMgr.GetSelectedObjectCount2(-1) < 1)
            {
                return 0;
            }
            // Selection indices start at 1, so this reads the type of the first selected object.
            if (selectionMgr.GetSelectedObjectType3(1, -1) == 15)
            {
                return 0;
            }
            return 0;
        }

        private void TimerTick(object sender, EventArgs e)
        {
            if (this.isBusy)
            {
                this.isBusy = false;
            }
        }

        internal void SetTableTitle(SolidWorks.Interop.sldworks.ModelDoc2 modelDoc, SolidWorks.Interop.sldworks.TableAnnotation tableAnnotation, string configurationName)
        {
        }

        /// <summary>
        /// The configurations are queried again inside the loop for each table annotation. A BOM
        /// with 2 tables and 3 configurations gives 6 pairs of log entries and 6 SetTableTitle
        /// calls.
        /// </summary>
        internal void ExportBomTables(SolidWorks.Interop.sldworks.ModelDoc2 modelDoc, SolidWorks.Interop.sldworks.BomFeature bomFeature)
        {
            object visible = null;
            bomFeature.GetFeature();
            object[] tableAnnotations = (object[])bomFeature.GetTableAnnotations();
            for (int num = 0; num < tableAnnotations.Length; num++)
            {
                SolidWorks.Interop.sldworks.TableAnnotation annotation = (SolidWorks.Interop.sldworks.TableAnnotation)tableAnnotations[num];
                string[] configurations = (string[])bomFeature.GetConfigurations(true, ref visible);
                for (int index = 0; index < configurations.Length; index++)
                {
                    string name = configurations[index];
                    ProcessAutomation.WindowAutomator.AddEntry(StringResources.StringTable.GetString(322436));
                    ProcessAutomation.WindowAutomator.AddEntry(StringResources.StringTable.GetString(322550) + name);
                    this.SetTableTitle(modelDoc, annotation, name);
                }
            }
        }

        private void ExportButtonClick(object sender, EventArgs e)
        {
            // A null result means there is no usable document. The user gets a message, and the
            // method returns before the log entries are reset.
            SolidWorks.Interop.sldworks.ModelDoc2 modelDoc = (SolidWorks.Interop.sldworks.ModelDoc2)ActiveDocumentAccess.SolidWorksDocumentHelper.H8TXqE3kZR(true);
            if (modelDoc == null)
            {
                StartupDialogs.DialogHelper.ShowMessage(StringResources.StringTable.GetString(322616));
                return;
            }
            // The log is cleared first so that it holds only the entries from this run.
            ProcessAutomation.WindowAutomator.ResetEntries();
            SolidWorks.Interop.sldworks.Feature nextFeature = null;
            SolidWorks.Interop.sldworks.BomFeature bomFeature = null;
            // Null when the active document is not a drawing; the feature walk runs either way.
            SolidWorks.Interop.sldworks.DrawingDoc drawingDoc = modelDoc as SolidWorks.Interop.sldworks.DrawingDoc;
            nextFeature = (SolidWorks.Interop.sldworks.Feature)modelDoc.FirstFeature();
            while (nextFeature != null)
            {
                // The match is an exact, case-sensitive string comparison against the feature's
                // type name.
                if (StringResources.StringTable.GetString(34664) == nextFeature.GetTypeName())
                {
                    ProcessAutomation.WindowAutomator.AddEntry(StringResources.StringTable.GetString(322688));
                    ProcessAutomation.WindowAutomator.AddEntry(StringResources.StringTable.GetString(322752) + nextFeature.Name);
                    bomFeature = (SolidWorks.Interop.sldworks.BomFeature)nextFeature.GetSpecificFeature2();
                    this.ExportBomTables(modelDoc, bomFeature);
                }
                // The loop advances only after any export has finished, and it stops when
                // GetNextFeature returns null.
                nextFeature = (SolidWorks.Interop.sldworks.Feature)nextFeature.GetNextFeature();
            }
            // This runs once after the whole feature walk, even when no BOM feature was found.
            ProcessAutomation.WindowAutomator.bfiYamMDoba("", true);
        }

        /// <summary>
        /// The integer x and y become doubles, and z is not used. For example, (100, 50, 7) builds
        /// the point (100, 50, 0). The method returns 0 whether or not it moved anything.
        /// </summary>
        private int PositionAnnotation(int x, int y, int z)
        {
            if (this.annotation == null)
            {
                return 0;
            }
            SolidWorks.Interop.sldworks.MathPoint point = (SolidWorks.Interop.sldworks.MathPoint)this.mathUtility.CreatePoint(new double[] { x, y, 0.0 });
            // The transform call is made late-bound by method name, with the inverse view
            // transform as its argument.
            point = (SolidWorks.Interop.sldworks.MathPoint)Interaction.CallByName(point, StringResources.StringTable.GetString(322786), CallType.Method, this.viewTransform.Inverse());
            // ArrayData holds x, y and z, but only x and y are passed to SetPosition.
            double[] arrayData = (double[])point.ArrayData;
            this.annotation.SetPosition(arrayData[0], arrayData[1], 0.0);
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This wires Run to ExportButtonClick and Load to FormLoad. The timer is enabled here at
        /// 300 ms, so ticks start without any further call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btn_ok = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lbl_filename = new System.Windows.Forms.Label();
            this.lbl_savelocation = new System.Windows.Forms.Label();
            this.gb_save = new System.Windows.Forms.GroupBox();
            this.lbl_info = new System.Windows.Forms.Label();
            this.txt_saveloc = new System.Windows.Forms.TextBox();
            this.txt_filename = new System.Windows.Forms.TextBox();
            this.gb_save.SuspendLayout();
            base.SuspendLayout();
            this.btn_ok.Location = new Point(392, 95);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(103, 23);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "Run";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.ExportButtonClick);
            this.timer.Enabled = true;
            this.timer.Interval = 300;
            this.timer.Tick += new EventHandler(this.TimerTick);
            this.lbl_filename.AutoSize = true;
            this.lbl_filename.Location = new Point(25, 66);
            this.lbl_filename.Name = "lbl_filename";
            this.lbl_filename.Size = new Size(29, 12);
            this.lbl_filename.TabIndex = 1;
            this.lbl_filename.Text = "filename";
            this.lbl_savelocation.AutoSize = true;
            this.lbl_savelocation.Location = new Point(201, 66);
            this.lbl_savelocation.Name = "lbl_savelocation";
            this.lbl_savelocation.Size = new Size(29, 12);
            this.lbl_savelocation.TabIndex = 2;
            this.lbl_savelocation.Text = "Save Location";
            this.gb_save.Controls.Add(this.lbl_info);
            this.gb_save.Controls.Add(this.txt_saveloc);
            this.gb_save.Controls.Add(this.btn_ok);
            this.gb_save.Controls.Add(this.txt_filename);
            this.gb_save.Controls.Add(this.lbl_filename);
            this.gb_save.Controls.Add(this.lbl_savelocation);
            this.gb_save.Location = new Point(23, 25);
            this.gb_save.Name = "gb_save";
            this.gb_save.Size = new Size(512, 139);
            this.gb_save.TabIndex = 3;
            this.gb_save.TabStop = false;
            this.gb_save.Text = "保存先";
            this.lbl_info.AutoSize = true;
            this.lbl_info.ForeColor = Color.Blue;
            this.lbl_info.Location = new Point(25, 33);
            this.lbl_info.Name = StringResources.StringTable.GetString(4734);
            this.lbl_info.Size = new Size(119, 12);
            this.lbl_info.TabIndex = 5;
            this.lbl_info.Text = StringResources.StringTable.GetString(322948);
            this.txt_saveloc.Location = new Point(0xcb, 0x5f);
            this.txt_saveloc.Name = "txt_saveloc";
            this.txt_saveloc.Size = new Size(0xa2, 0x15);
            this.txt_saveloc.TabIndex = 4;
            this.txt_saveloc.Text = @"\\fileserver.example\vault_data\Vault_Data\CAD\_SOLID\Toolbox";
            this.txt_filename.Location = new Point(0x1b, 0x5f);
            this.txt_filename.Name = "txt_filename";
            this.txt_filename.Size = new Size(0xa2, 0x15);
            this.txt_filename.TabIndex = 3;
            this.txt_filename.Text = StringResources.StringTable.GetString(322984);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(811, 456);
            this.Controls.Add(this.gb_save);
            this.Name = "frmExportDXFDWG";
            this.Text = "Toolbox 3D CAD出力ツール";
            base.Load += new EventHandler(this.FormLoad);
            base.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
            this.gb_save.ResumeLayout(false);
            this.gb_save.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
