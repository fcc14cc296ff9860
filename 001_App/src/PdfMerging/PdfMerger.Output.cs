using System.IO;
using iTextSharp.text;
using PageImport;

namespace PdfMerging
{
    // Missing member, written from its caller (PptPdfTools.MainForm's merge run), with the merger's own helpers.
    partial class PdfMerger
    {
        /// <summary>
        /// Starts the output file at path: a document of the first page's size, its writer on a new file, opened,
        /// and kept in Items under the path (FindItem(path) finds it for the next pages). Closing the item's
        /// Document finishes the file.
        /// </summary>
        internal PageImportItem CreateOutputDocument(Rectangle pageSize, string path)
        {
            PageImportItem item = new PageImportItem(path, path);
            FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
            OutputDocument document = new OutputDocument(pageSize, stream);
            item.Document = document;
            item.Writer = CreateWriter(document, stream);
            OpenDocument(document);
            Items.Add(item);
            return item;
        }

        /// <summary>The output document, which also closes its file when it is closed (the writer leaves it open).</summary>
        private class OutputDocument : Document
        {
            private readonly Stream stream;

            internal OutputDocument(Rectangle pageSize, Stream stream) : base(pageSize)
            {
                this.stream = stream;
            }

            public override void Close()
            {
                base.Close();
                stream.Close();
            }
        }
    }
}
