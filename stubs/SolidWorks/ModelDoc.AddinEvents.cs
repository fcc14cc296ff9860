// Stand-in for the document side of the add-ins: the extension (save-as, custom property manager), the
// document events (save-as notifications, destroy, selection; an assembly's component state, display-state and
// visual-property events, raised when a component's suppression state changes) and model views (declared only).
using System;
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public delegate int DocFileSaveAsNotify2EventHandler(string FileName);
    public delegate int DocFileSaveAsNotifyEventHandler(string FileName);
    public delegate int DocFileSavePostNotifyEventHandler(int saveType, string FileName);
    public delegate int DocDestroyNotifyEventHandler();
    public delegate int DocNewSelectionNotifyEventHandler();
    public delegate int DocComponentStateChangeNotify2EventHandler(object componentModel, string CompName, short oldCompState, short newCompState);
    public delegate int DocComponentStateChangeNotifyEventHandler(object componentModel, short oldCompState, short newCompState);
    public delegate int DocComponentDisplayStateChangeNotifyEventHandler(object Component);
    public delegate int DocComponentVisualPropertiesChangeNotifyEventHandler(object Component);

    public partial interface IModelDoc2
    {
        ModelDocExtension Extension { get; }
        object GetNext();
    }

    public partial interface IModelDocExtension
    {
        bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings);
        CustomPropertyManager get_CustomPropertyManager(string ConfigName);
    }

    public partial interface ModelDocExtension : IModelDocExtension { }

    public partial interface ICustomPropertyManager
    {
        void Get2(string FieldName, out string ValOut, out string ResolvedValOut);
        bool Get3(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut);
        bool Get4(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut);
        int Set(string FieldName, string FieldValue);
        int Delete(string FieldName);
        int Add2(string FieldName, int FieldType, string FieldValue);
    }

    public partial interface IModelView { }
    public partial interface ModelView : IModelView { }

    public partial interface IComponent2
    {
        object GetModelDoc();
    }

    public partial interface Component2 : IComponent2 { }

    public partial class SwDocument
    {
        public event DocFileSaveAsNotify2EventHandler FileSaveAsNotify2;
        public event DocFileSaveAsNotifyEventHandler FileSaveAsNotify;
        public event DocFileSavePostNotifyEventHandler FileSavePostNotify;
        public event DocDestroyNotifyEventHandler DestroyNotify;
        public event DocNewSelectionNotifyEventHandler NewSelectionNotify;

        private SwModelDocExtension extension;
        public ModelDocExtension Extension => extension ?? (extension = new SwModelDocExtension(this));
        public object GetNext() => App.NextDocument(this);

        /// <summary>
        /// File > Save As with the notifications around it: FileSaveAsNotify2 with the current path, FileSaveAsNotify
        /// with the new name, the write, then FileSavePostNotify with the new name.
        /// </summary>
        public bool SaveAsNotified(string newName, int saveType)
        {
            FileSaveAsNotify2?.Invoke(Path.Length > 0 ? Path : Title);
            FileSaveAsNotify?.Invoke(newName);
            bool saved = saveType == 1 ? SaveAs(newName) : Write(newName);
            if (saved) FileSavePostNotify?.Invoke(saveType, newName);
            return saved;
        }

        /// <summary>Closing the document (File > Close): DestroyNotify, then it leaves the application.</summary>
        public void CloseNotified()
        {
            DestroyNotify?.Invoke();
            App.CloseDoc(Path.Length > 0 ? Path : Title);
        }
    }

    public partial class AssemblyDocument
    {
        public event DocComponentStateChangeNotify2EventHandler ComponentStateChangeNotify2;
        public event DocComponentStateChangeNotifyEventHandler ComponentStateChangeNotify;
        public event DocComponentDisplayStateChangeNotifyEventHandler ComponentDisplayStateChangeNotify;
        public event DocComponentVisualPropertiesChangeNotifyEventHandler ComponentVisualPropertiesChangeNotify;

        /// <summary>
        /// A component's state changed: the component state events with its model (loaded, as a resolved component is;
        /// null when suppressed), then its display-state and visual-property events with the component.
        /// </summary>
        internal void ComponentStateChanged(SwComponent component, int oldState)
        {
            ComponentStateChangeNotify2?.Invoke(component.GetModelDoc2(), component.Name2, (short)oldState, (short)component.Suppression);
            ComponentStateChangeNotify?.Invoke(component.GetModelDoc2(), (short)oldState, (short)component.Suppression);
            ComponentDisplayStateChangeNotify?.Invoke(component);
            ComponentVisualPropertiesChangeNotify?.Invoke(component);
        }
    }

    public partial class SwModelDocExtension : ModelDocExtension
    {
        public SwDocument Document { get; }
        public SwModelDocExtension(SwDocument document) { Document = document; }

        /// <summary>Saves under a new name (a Save As: the document takes that path). With export data (a PDF export)
        /// a copy is written and the document keeps its path.</summary>
        public bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings)
        {
            bool saved = ExportData != null ? Document.Write(Name) : Document.SaveAsNotified(Name, 1);
            if (!saved) Errors = 1;
            return saved;
        }

        public CustomPropertyManager get_CustomPropertyManager(string ConfigName) => new SwCustomPropertyManager(Document.PropertiesOf(ConfigName));
    }

    /// <summary>The custom properties of one configuration ("" = the document). Set changes only an existing one (0 = done).</summary>
    public partial class SwCustomPropertyManager : CustomPropertyManager
    {
        private readonly Dictionary<string, string> table;
        public SwCustomPropertyManager(Dictionary<string, string> table) { this.table = table; }

        public void Get2(string FieldName, out string ValOut, out string ResolvedValOut)
        {
            Get4(FieldName, false, out ValOut, out ResolvedValOut);
        }

        public bool Get3(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut) => Get4(FieldName, UseCached, out ValOut, out ResolvedValOut);

        public bool Get4(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut)
        {
            bool found = table.TryGetValue(FieldName, out ValOut);
            if (!found) ValOut = "";
            ResolvedValOut = ValOut;
            return found;
        }

        public int Set(string FieldName, string FieldValue)
        {
            if (!table.ContainsKey(FieldName)) return 1;
            table[FieldName] = FieldValue;
            return 0;
        }

        public int Delete(string FieldName) => table.Remove(FieldName) ? 0 : 1;

        public int Add2(string FieldName, int FieldType, string FieldValue)
        {
            if (table.ContainsKey(FieldName)) return 0;
            table[FieldName] = FieldValue;
            return 1;
        }
    }
}
