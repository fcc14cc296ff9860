// Stand-in for Xceed.Words.NET / Xceed.Document.NET (not served as packages): the called members only, each
// handing on to DocumentFormat.OpenXml. A document is read into memory from its .docx file and written back by
// Save/SaveAs. A password is not applied (the file is written unprotected).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Xceed.Document.NET
{
    /// <summary>A part of the document that holds paragraphs and tables (the body or a table cell).</summary>
    public class Container
    {
        internal readonly OpenXmlElement Element;

        internal Container(OpenXmlElement element) { Element = element; }

        public List<Paragraph> Paragraphs => Element.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList();

        public List<Table> Tables => Element.Elements<W.Table>().Select(t => new Table(t)).ToList();

        /// <summary>Adds an empty paragraph at the end.</summary>
        public Paragraph InsertParagraph()
        {
            W.Paragraph paragraph = new W.Paragraph();
            OpenXmlElement last = Element.LastChild;
            if (last is W.SectionProperties)
            {
                Element.InsertBefore(paragraph, last);
            }
            else
            {
                Element.AppendChild(paragraph);
            }
            return new Paragraph(paragraph);
        }
    }

    public class Paragraph
    {
        internal readonly W.Paragraph Element;

        internal Paragraph(W.Paragraph element) { Element = element; }

        public string Text => string.Concat(Element.Descendants<W.Text>().Select(t => t.Text));

        /// <summary>Appends the text as a new run.</summary>
        public Paragraph Append(string text)
        {
            Element.AppendChild(new W.Run(new W.Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve }));
            return this;
        }
    }

    public class Cell : Container
    {
        internal Cell(W.TableCell element) : base(element) { }
    }

    public class Row
    {
        internal readonly W.TableRow Element;

        internal Row(W.TableRow element) { Element = element; }

        public List<Cell> Cells => Element.Elements<W.TableCell>().Select(c => new Cell(c)).ToList();
    }

    public class Table
    {
        internal readonly W.Table Element;

        internal Table(W.Table element) { Element = element; }

        public List<Row> Rows => Element.Elements<W.TableRow>().Select(r => new Row(r)).ToList();

        /// <summary>
        /// Inserts a copy of the row at the index (0 = first row). Without keepFormatting the copy's texts are
        /// emptied, so only its cells and their formatting stay.
        /// </summary>
        public Row InsertRow(Row row, int index, bool keepFormatting)
        {
            W.TableRow copy = (W.TableRow)row.Element.CloneNode(true);
            if (!keepFormatting)
            {
                foreach (W.Text text in copy.Descendants<W.Text>())
                {
                    text.Text = "";
                }
            }
            List<W.TableRow> rows = Element.Elements<W.TableRow>().ToList();
            if (index < 0 || index > rows.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            if (index == rows.Count)
            {
                Element.AppendChild(copy);
            }
            else
            {
                Element.InsertBefore(copy, rows[index]);
            }
            return new Row(copy);
        }
    }

    public class Document : Container, IDisposable
    {
        private readonly MemoryStream stream;
        private readonly WordprocessingDocument package;
        private string path;

        internal Document(MemoryStream stream, WordprocessingDocument package, string path) : base(package.MainDocumentPart.Document.Body)
        {
            this.stream = stream;
            this.package = package;
            this.path = path;
        }

        internal static T Open<T>(string path, Func<MemoryStream, WordprocessingDocument, string, T> make)
        {
            MemoryStream stream = new MemoryStream();
            byte[] bytes = File.ReadAllBytes(path);
            stream.Write(bytes, 0, bytes.Length);
            stream.Position = 0;
            return make(stream, WordprocessingDocument.Open(stream, true), path);
        }

        internal static T New<T>(string path, Func<MemoryStream, WordprocessingDocument, string, T> make)
        {
            MemoryStream stream = new MemoryStream();
            WordprocessingDocument package = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document);
            MainDocumentPart main = package.AddMainDocumentPart();
            main.Document = new W.Document(new W.Body());
            return make(stream, package, path);
        }

        /// <summary>Adds a copy of the table at the end of the document.</summary>
        public Table InsertTable(Table table)
        {
            W.Table copy = (W.Table)table.Element.CloneNode(true);
            OpenXmlElement last = Element.LastChild;
            if (last is W.SectionProperties)
            {
                Element.InsertBefore(copy, last);
            }
            else
            {
                Element.AppendChild(copy);
            }
            return new Table(copy);
        }

        /// <summary>Writes the document to the file it came from.</summary>
        public void Save(string password)
        {
            SaveAs(path, password);
        }

        public void Save() { Save(""); }

        public void SaveAs(string fileName, string password)
        {
            package.MainDocumentPart.Document.Save();
            using (WordprocessingDocument copy = (WordprocessingDocument)package.Clone(fileName, true))
            {
            }
            path = fileName;
        }

        public void SaveAs(string fileName) { SaveAs(fileName, ""); }

        public void Dispose()
        {
            package.Dispose();
            stream.Dispose();
        }
    }
}

namespace Xceed.Words.NET
{
    public class DocX : Xceed.Document.NET.Document
    {
        private DocX(MemoryStream stream, WordprocessingDocument package, string path) : base(stream, package, path) { }

        /// <summary>Reads the .docx file into memory.</summary>
        public static DocX Load(string path) { return Open(path, (s, p, f) => new DocX(s, p, f)); }

        /// <summary>A new empty document that Save writes to the path.</summary>
        public static DocX Create(string path) { return New(path, (s, p, f) => new DocX(s, p, f)); }
    }
}
