// The three document views the DocumentNavigator navigation window (ToolbarForm) shows in its content panel and no
// file holds. Read from the window's tree nodes and its Open/Close menu: each view holds one SolidWorks document of its
// kind (the one handed in, else the active document when it is of that kind), lists its path, and closes it again.
// Inferred: nothing else of their content is in any file.
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DocumentManager
{
    /// <summary>A view holding one open document of one kind (1 part, 2 assembly, 3 drawing).</summary>
    internal class DocumentView
    {
        internal readonly int Kind;
        internal readonly ListBox View = new ListBox { Dock = DockStyle.Fill };
        internal IModelDoc2 Model;

        internal DocumentView(int kind) { Kind = kind; }

        /// <summary>Takes the model, or the active document when none is given; false when neither is of this kind.</summary>
        internal bool Open(IModelDoc2 model)
        {
            if (model == null) model = AppState.ControlFlagHelper.SwApp?.ActiveDoc as IModelDoc2;
            if (model == null || model.GetType() != Kind) return false;
            Model = model;
            View.Items.Clear();
            View.Items.Add(model.GetPathName().Length > 0 ? model.GetPathName() : model.GetTitle());
            return true;
        }

        /// <summary>Closes the held document in SolidWorks and empties the view; false when none is held.</summary>
        internal bool Close()
        {
            if (Model == null) return false;
            string name = Model.GetPathName().Length > 0 ? Model.GetPathName() : Model.GetTitle();
            AppState.ControlFlagHelper.SwApp?.CloseDoc(name);
            Model = null;
            View.Items.Clear();
            return true;
        }
    }

    internal class DocumentHandler
    {
        private readonly DocumentView view = new DocumentView(1);
        internal Control View => view.View;
        internal IModelDoc2 Model => view.Model;
        internal void Open(bool flag, IModelDoc2 model) { view.Open(model); }
        internal bool Close() { return view.Close(); }
    }
}

namespace DrawingManager
{
    internal class DrawingHandler
    {
        private readonly DocumentManager.DocumentView view = new DocumentManager.DocumentView(3);
        internal Control View => view.View;
        internal IModelDoc2 Model => view.Model;
        internal void Open() { view.Open(null); }
        internal void Close() { view.Close(); }
    }
}

namespace AssemblyManager
{
    internal class AssemblyHandler
    {
        private readonly DocumentManager.DocumentView view = new DocumentManager.DocumentView(2);
        internal Control PrAiNoacNs => view.View;
        internal IModelDoc2 Model => view.Model;
        internal void BIXZkIEVoa(bool flag, IModelDoc2 model) { view.Open(model); }
        internal bool Close() { return view.Close(); }
    }
}

namespace AppState
{
    internal static partial class ControlFlagHelper
    {
        /// <summary>The navigation window's Exit menu: ends the program with the given exit code.</summary>
        internal static void OcMJWIXrpnD(int code) { System.Environment.Exit(code); }
    }
}
