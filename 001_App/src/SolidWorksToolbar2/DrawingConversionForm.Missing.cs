// Classes DrawingConversionForm (DrawingConversionForm.cs) calls that no file holds, written from its calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace SolidWorksToolbar2
{
    /// <summary>The 2D-drawing options dialog for the active part: the drawing options window (DrawingOptionsForm).</summary>
    internal class DrawingOptions : DrawingOptionsTool.DrawingOptionsForm
    {
        internal DrawingOptions(bool forActivePart) : base("") { }
    }

    /// <summary>The drawing jobs of the two drawing buttons (DrawingExport.DrawingExporter's data retrieval, the notes count).</summary>
    internal class SheetExporter : DrawingExport.DrawingExporter
    {
        /// <summary>Rebuilds the drawing and counts the notes and tables on its current sheet's views (inferred).</summary>
        internal double CountNotesAndTables(string name, ModelDoc2 doc, DrawingDoc drawing)
        {
            double count = 0;
            for (View view = (View)drawing.GetFirstView(); view != null; view = (View)view.GetNextView())
            {
                for (object note = view.GetFirstNote(); note != null; note = ((Note)note).GetNext()) count++;
                if (view.GetTableAnnotations() is object[] tables) count += tables.Length;
            }
            doc.EditRebuild3();
            return count;
        }
    }

    /// <summary>The weldment helpers: cut-list items, their export, the model lookup and the sheet size.</summary>
    internal class ExportHelper
    {
        private ModelDoc2 model;

        /// <summary>The cut-list folders of the part (its cut-list feature's sub-features).</summary>
        internal List<Feature> GetCutListFolders(ModelDoc2 doc)
        {
            List<Feature> list = new List<Feature>();
            for (Feature feature = (Feature)doc.FirstFeature(); feature != null; feature = (Feature)feature.GetNextFeature())
            {
                for (Feature sub = (Feature)feature.GetFirstSubFeature(); sub != null; sub = (Feature)sub.GetNextSubFeature())
                {
                    if (sub.GetTypeName2() == "CutListFolder") list.Add(sub);
                }
            }
            return list;
        }

        /// <summary>Saves a copy of the part as "&lt;cut-list item&gt;.SLDPRT" in the output folder (inferred).</summary>
        internal void SaveCutListItemCopy(ModelDoc2 doc, Feature feature, bool copy, bool drawing, bool dxf, string folder)
        {
            string name = feature.Name;
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            if (doc.SaveAs3(Path.Combine(folder, name + ".SLDPRT"), 0, 2) != 0) throw new IOException(name);
        }

        /// <summary>The open document of that name (null when none is open).</summary>
        internal static object GetOpenDocument(string modelName) { return ((ISldWorks)Hosting.HostExtensions.GetApplication()).GetOpenDocument(modelName); }

        /// <summary>Keeps the model the table is made for.</summary>
        internal void SetModel(ModelDoc2 model) { this.model = model; }

        /// <summary>The width of the drawing's current sheet (metres).</summary>
        internal SheetSizes.SheetSize GetSheetSize(string name, ModelDoc2 doc, bool a, bool b, ref string message)
        {
            SheetSizes.SheetSize size = new SheetSizes.SheetSize();
            double width = 0, height = 0;
            ((Sheet)((DrawingDoc)doc).GetCurrentSheet()).GetSize(ref width, ref height);
            size.Width = width;
            return size;
        }
    }

    /// <summary>The source of a template folder: the path stored under its key in the user data (inferred).</summary>
    internal class PathResolver
    {
        internal object GetSourcePath(string key) { return AppStorage.UserDataStore.Read(key) ?? ""; }
    }

    /// <summary>The window that fetches a template archive to the output file and unpacks it under the output root (inferred).</summary>
    internal class OutputSettings : Form
    {
        internal Label StatusLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        /// <summary>Whether a message tells the end of the download.</summary>
        internal bool ShowDoneMessage = true;
        private readonly string source, outputFile, outputRoot;

        internal OutputSettings(string source, string outputFile, string outputRoot)
        {
            this.source = source; this.outputFile = outputFile; this.outputRoot = outputRoot;
            ClientSize = new System.Drawing.Size(360, 80);
            Controls.Add(StatusLabel);
            Shown += (s, e) => Fetch();
        }

        private void Fetch()
        {
            try
            {
                using (WebClient client = new WebClient()) client.DownloadFile(source, outputFile);
                new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(outputFile, outputRoot, null);
                if (ShowDoneMessage) MessageBox.Show(outputRoot);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Close();
        }
    }
}
