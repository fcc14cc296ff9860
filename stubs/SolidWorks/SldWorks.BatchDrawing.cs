// Stand-in for SolidWorks (batch drawing members): the open documents, a message to the user (kept in a list),
// standard three views of a model and the model annotations inserted into a drawing (the types asked for are recorded),
// and the document rebuild/save calls the batch run makes.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        int GetDocumentCount();
        void SendMsgToUser(string Message);
    }

    public partial class SldWorksApplication
    {
        public readonly List<string> MessagesToUser = new List<string>();
        public int GetDocumentCount() => Documents.Count;
        public void SendMsgToUser(string Message) { MessagesToUser.Add(Message); }
    }

    public partial interface IDrawingDoc
    {
        bool Create3rdAngleViews2(string ModelName);
        object InsertModelAnnotations3(int Option, int Types, bool AllViews, bool DuplicateDims, bool HiddenFeatureDims, bool UsePlacementInSketch);
    }

    public partial class DrawingDocument
    {
        /// <summary>The annotation types inserted with InsertModelAnnotations3, in order.</summary>
        public readonly List<int> InsertedAnnotationTypes = new List<int>();

        /// <summary>Front, top and right views of the model on the current sheet (third-angle places).</summary>
        public bool Create3rdAngleViews2(string ModelName)
        {
            Sheet sheet = (Sheet)GetCurrentSheet();
            double[] p = (double[])sheet.GetProperties();
            double w = p[5] > 0 ? p[5] : 0.42, h = p[6] > 0 ? p[6] : 0.297;
            return CreateDrawViewFromModelView3(ModelName, "*Front", w * 0.25, h * 0.35, 0) != null
                && CreateDrawViewFromModelView3(ModelName, "*Top", w * 0.25, h * 0.75, 0) != null
                && CreateDrawViewFromModelView3(ModelName, "*Right", w * 0.6, h * 0.35, 0) != null;
        }

        public object InsertModelAnnotations3(int Option, int Types, bool AllViews, bool DuplicateDims, bool HiddenFeatureDims, bool UsePlacementInSketch)
        {
            InsertedAnnotationTypes.Add(Types);
            return new object[0];
        }
    }

    public partial interface IModelDoc2
    {
        bool EditRebuild();
        void SaveSilent();
    }

    public partial class SwDocument
    {
        public bool EditRebuild() => EditRebuild3();
        public void SaveSilent() { Save(); }
    }
}
