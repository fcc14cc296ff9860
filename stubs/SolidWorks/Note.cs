// Stand-in for SolidWorks notes on drawing views: a name, the text, a property link ($PRP:"name") and an annotation
// (position on the sheet).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface INote
    {
        string GetText();
        bool SetText(string TextIn);
        string GetName();
        object GetNext();
        object GetAnnotation();
        string PropertyLinkedText { get; set; }
        bool Visible { get; set; }
        double Angle { get; set; }
        bool IsListed();
    }

    public partial class SwNote : Note
    {
        public SwView View { get; }
        public string Name { get; set; }
        /// <summary>The text as written, with property links ($PRP:"Name") unresolved.</summary>
        public string PropertyLinkedText { get; set; }
        public bool Visible { get; set; } = true;
        public double Angle { get; set; }
        public SwAnnotation Annotation { get; }

        public SwNote(SwView view, string name, string text)
        {
            View = view;
            Name = name;
            PropertyLinkedText = text ?? "";
            Annotation = new SwAnnotation(this, 3);
        }

        /// <summary>The shown text: property links resolved from the referenced model, else from the drawing.</summary>
        public string GetText()
        {
            return Regex.Replace(PropertyLinkedText, "\\$PRP(SHEET)?:\"([^\"]*)\"", m =>
            {
                SwDocument source = m.Groups[1].Success ? null : View.ReferencedDocument as SwDocument;
                source = source ?? View.Sheet.Drawing;
                return source.PropertiesOf("").TryGetValue(m.Groups[2].Value, out string value) ? value : "";
            });
        }

        public bool SetText(string TextIn)
        {
            PropertyLinkedText = TextIn ?? "";
            View.Sheet.Drawing.Touch();
            return true;
        }

        public string GetName() => Name;

        public object GetNext()
        {
            int index = View.Notes.IndexOf(this);
            return index >= 0 && index + 1 < View.Notes.Count ? View.Notes[index + 1] : null;
        }

        public object GetAnnotation() => Annotation;
        public bool IsListed() => true;

        internal XElement ToXml() => new XElement("note", new XAttribute("name", Name), new XAttribute("text", PropertyLinkedText),
            new XAttribute("x", Annotation.X), new XAttribute("y", Annotation.Y));

        internal static SwNote FromXml(SwView view, XElement e)
        {
            SwNote note = new SwNote(view, (string)e.Attribute("name"), (string)e.Attribute("text"));
            note.Annotation.X = (double?)e.Attribute("x") ?? 0;
            note.Annotation.Y = (double?)e.Attribute("y") ?? 0;
            return note;
        }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Note : INote { }
}
