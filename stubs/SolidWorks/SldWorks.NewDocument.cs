// Stand-in for the SolidWorks application: a new document typed as a model.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        ModelDoc2 INewDocument2(string templateName, int paperSize, double width, double height);
    }

    public partial class SldWorksApplication
    {
        public ModelDoc2 INewDocument2(string templateName, int paperSize, double width, double height)
        {
            return (ModelDoc2)NewDocument(templateName, paperSize, width, height);
        }
    }
}
