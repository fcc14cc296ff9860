// Host example for the add-ins (stand-in for SolidWorks' add-in loading): creates the stand-in application, loads
// the add-in assembly, connects it, and does the user's New/Open/Save As of stand-in documents, which raise the
// events the add-in hooked. The window's buttons call this class; a test drives it the same way.
using System;
using System.Linq;
using System.Reflection;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

namespace SolidWorksHost
{
    public class AddinHost
    {
        public SldWorksApplication App { get; } = new SldWorksApplication();
        public ISwAddin Addin { get; }
        public int Cookie { get; } = 1;
        public bool Connected { get; private set; }

        /// <summary>Loads the add-in assembly and creates its start class (the public class implementing ISwAddin).</summary>
        public AddinHost(string addinPath)
        {
            Assembly assembly = Assembly.LoadFrom(addinPath);
            Type start = assembly.GetExportedTypes().First(t => typeof(ISwAddin).IsAssignableFrom(t) && !t.IsAbstract);
            Addin = (ISwAddin)Activator.CreateInstance(start);
        }

        public bool Connect()
        {
            Connected = Addin.ConnectToSW(App, Cookie);
            return Connected;
        }

        public bool Disconnect()
        {
            if (!Connected) return false;
            Connected = false;
            return Addin.DisconnectFromSW();
        }

        /// <summary>File > New from a template name; its extension gives the type (.prtdot, .asmdot, .drwdot).</summary>
        public SwDocument New(string templateName) => App.NewByUser(templateName);

        public SwDocument Open(string path) => App.OpenByUser(WindowsPath(path));

        /// <summary>File > Save As of the document under a new name.</summary>
        public bool SaveAs(SwDocument doc, string newPath)
        {
            App.Active = doc;
            return doc.SaveAsNotified(WindowsPath(newPath), (int)swFileSaveTypes_e.swFileSaveAs);
        }

        /// <summary>Set Lightweight to Resolved on an assembly: its lightweight components' state changes.</summary>
        public void Resolve(SwDocument doc) => (doc as AssemblyDocument)?.ResolveAllLightWeightComponents(false);

        /// <summary>A path as SolidWorks on Windows hands it to an add-in, with '\\' separators (MONO_IOMAP=all resolves them).</summary>
        public static string WindowsPath(string path) => path.Replace('/', '\\');

        public void Close(SwDocument doc) => doc.CloseNotified();
    }
}
