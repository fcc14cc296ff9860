/*
 * A small form polls the active SolidWorks document on a one-second timer. When that document's
 * title matches the target, it saves the held model as an STL file next to the source path, closes
 * that model, and then closes the form. Callers set the internal title, path and model fields
 * before the third tick, when the checks begin. An active document that does not match also ends
 * the watch, without saving. With no active document, the form keeps waiting until the tick count
 * passes twenty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DocumentSaver
{
    internal class DocumentWatcherForm : Form
    {
        internal DocumentWatcherForm()
        {
            InitializeComponent();
            fallbackTitle = "";
            targetTitle = "";
            sourcePath = "";
            lastPath = "";

            timer1.Enabled = true;
            timer1.Start();
            // Negative coordinates push the form mostly past the top-left corner of the screen.
            Left = -200;
            Top = -100;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private void timer1_Tick(object sender, EventArgs e)
        {
            tickCount++;
            // At one tick per second, the first two ticks give about two seconds before polling
            // starts.
            if (tickCount < 3)
                return;

            ModelDoc2 activeModel = (ModelDoc2)TaltaZo.SwAddin.iswapp2.ActiveDoc;
            if (activeModel == null)
            {
                // With no document open, the form gives up on tick 21, about twenty seconds in.
                if (tickCount > 20)
                {
                    timer1.Stop();
                    Close();
                }
                return;
            }

            if (TitlesMatch(activeModel.GetTitle(), (string)targetTitle))
            {
                if (currentModel != null)
                {
                    // Everything from the last dot onward is replaced, so "C:\p\a.sldprt" becomes
                    // "C:\p\a.11.stl"; sourcePath must contain a dot.
                    string stlPath = ((string)sourcePath).Remove(((string)sourcePath).LastIndexOf('.')) + ".11.stl";
                    int errors = 0;
                    int warnings = 0;
                    ModelDocExtension swModelDocExt = ((IModelDoc2)currentModel).Extension;
                    swModelDocExt.SaveAs(stlPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);
                    // The model is closed by its own path name once its STL copy has been written.
                    TaltaZo.SwAddin.iswapp2.CloseDoc(((IModelDoc2)currentModel).GetPathName());
                }

                timer1.Stop();
                Close();
            }
            else if (TitlesMatch(activeModel.GetTitle(), (string)fallbackTitle))
            {
                timer1.Stop();
                Close();
            }
            else
            {
                timer1.Stop();
                Close();
            }

            if (tickCount > 20)
            {
                timer1.Stop();
                Close();
            }
        }

        /// <summary>
        /// "C:\x\Part1.11.stl" and "part1" both reduce to "part1" and match, as long as neither
        /// looked-up string occurs in them.
        /// </summary>
        bool TitlesMatch(string first, string second)
        {
            // Lowercasing first, and the two hidden extensions with it, lets each removal match any
            // casing. After the removals, only the text after the last backslash is compared, so a
            // full path matches a bare title.
            first = first.ToLower();
            second = second.ToLower();
            first = first.Replace(LookupString(70).ToLower(), "").Replace(LookupString(88).ToLower(), "").Replace(".11.stl", "");
            second = second.Replace(LookupString(70).ToLower(), "").Replace(LookupString(88).ToLower(), "").Replace(".11.stl", "");
            if (first.IndexOf('\\') != -1)
            {
                first = first.Substring(first.LastIndexOf('\\') + 1);
            }
            if (second.IndexOf('\\') != -1)
            {
                second = second.Substring(second.LastIndexOf('\\') + 1);
            }

            return first == second;
        }

        /// <summary>
        /// TitlesMatch reads entries 70 and 88 from this shared table as the extensions it strips.
        /// </summary>
        private static string LookupString(int index)
        {
            return ResourceHost.StringTable.GetString(index);
        }

        private void AskForm_Load(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            components = new Container();
            timer1 = new Timer(components);
            this.SuspendLayout();
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 37);
            this.Name = ("AskForm6");
            this.Text = ("Auto-box");
            this.Load += new System.EventHandler(this.AskForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These fields are typed object and cast where used, to IModelDoc2 or string, so any other
        /// assigned type makes the tick handler throw.
        /// </summary>
        internal object currentModel;
        Timer timer1;
        internal object targetTitle;
        internal object fallbackTitle;
        internal object lastPath;
        internal object sourcePath;
        /// <summary>
        /// This counter drives both the two-tick startup delay and the twenty-tick timeout.
        /// </summary>
        int tickCount;
    }
}
