/*
 * Polls the running SolidWorks session once a second, from construction on, and closes the form
 * when the active document's title matches one of two titles set on it. On a match with
 * ReferenceTitle, it first saves the held ActiveModel as a part file beside DocumentPath and
 * closes that model. A match with FallbackTitle closes the form without saving. Checks begin on
 * the third tick, and the form gives up once the tick count passes twenty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksAddin
{
    internal partial class MainForm : Form
    {

        internal object ActiveModel;
        internal object ReferenceTitle;
        internal object FallbackTitle;
        internal object LastPath;
        internal object DocumentPath;
        int count = 0;
        private IContainer components;
        private Timer timer1;

        internal MainForm()
        {
            // The title and path fields start as empty strings, so the string casts and ToLower
            // calls in the tick handler meet no null unless a caller sets one.
            DocumentPath = "";
            LastPath = "";
            FallbackTitle = "";
            ReferenceTitle = "";
            InitializeComponent();
            timer1.Enabled = true;
            timer1.Start();
            this.Left = -200;
            this.Top = -100;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(251, 37);
            this.Name = "";
            this.Text = "";
            this.Load += new EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            count++;
            // Ticks one and two do nothing, so the first check runs about three seconds after the
            // timer starts.
            if (count < 3) return;

            ModelDoc2 ManaDOC = (ModelDoc2)((ISldWorks)ZalneVel.SwAddin.iswapp2).ActiveDoc;
            // Returning here also skips the count limit below, so with no active document the form
            // keeps polling.
            if (ManaDOC == null) return;

            if (IsCorrectModel(ManaDOC.GetTitle(), (string)ReferenceTitle))
            {
                if (ActiveModel != null)
                {
                    string NewPathName = (string)DocumentPath;
                    // Swaps the last extension for .SLDPRT, e.g. "C:\a\b.SLDDRW" becomes
                    // "C:\a\b.SLDPRT". DocumentPath must contain a dot, since LastIndexOf would
                    // return -1 and Remove(-1) throws.
                    NewPathName = NewPathName.Remove(NewPathName.LastIndexOf('.')) + ".SLDPRT";
                    int errors = 0;
                    int warnings = 0;
                    ModelDocExtension ModDocExt = ((ModelDoc2)ActiveModel).Extension;
                    ModDocExt.SaveAs(NewPathName, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);
                    ((ISldWorks)ZalneVel.SwAddin.iswapp2).CloseDoc(((ModelDoc2)ActiveModel).GetPathName());
                }
                timer1.Stop();
                this.Close();
            }
            else if (IsCorrectModel(ManaDOC.GetTitle(), (string)FallbackTitle))
            {
                timer1.Stop();
                this.Close();
            }

            // This runs after the title tests on every tick that has an active document, so it
            // first fires on the twenty-first tick.
            if (count > 20)
            {
                timer1.Stop();
                this.Close();
            }
        }

        /// <summary>
        /// Titles match when they are equal after lowercasing, dropping the drawing and part
        /// extensions and keeping only the text after the last backslash, e.g. "C:\x\Frame.SLDPRT"
        /// and "frame" match.
        /// </summary>
        private bool IsCorrectModel(string ObjSeriesTitle, string ObjSWTitle)
        {
            string FilenameSeries = ObjSeriesTitle;
            string FilenameSW = ObjSWTitle;
            FilenameSeries = FilenameSeries.ToLower();
            FilenameSW = FilenameSW.ToLower();

            FilenameSeries = FilenameSeries.Replace(".slddrw", "").Replace(".sldprt", "").Replace(".SLDPRT", "");
            FilenameSW = FilenameSW.Replace(".slddrw", "").Replace(".sldprt", "").Replace(".SLDPRT", "");

            if (FilenameSeries.IndexOf('\\') != -1)
                FilenameSeries = FilenameSeries.Substring(FilenameSeries.LastIndexOf('\\') + 1);
            if (FilenameSW.IndexOf('\\') != -1)
                FilenameSW = FilenameSW.Substring(FilenameSW.LastIndexOf('\\') + 1);

            return FilenameSeries == FilenameSW;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
