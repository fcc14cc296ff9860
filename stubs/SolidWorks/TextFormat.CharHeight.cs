// Stand-in: text height in points of a SolidWorks text format, as the print header/footer is set; a CAD system is not rebuilt.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ITextFormat
    {
        int CharHeightInPts { get; set; }
    }

    public partial class SwTextFormat
    {
        /// <summary>CharHeight is in metres; one point is 1/72 inch.</summary>
        public int CharHeightInPts { get { return (int)System.Math.Round(CharHeight / 0.0254 * 72); } set { CharHeight = value * 0.0254 / 72; } }
    }
}
