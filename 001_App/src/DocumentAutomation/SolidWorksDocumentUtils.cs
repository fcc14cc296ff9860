/*
 * Finds SolidWorks documents and assembly components: the model a drawing view shows, an open
 * document matched by path, open documents filtered by type, and the assembly component that is
 * currently selected. The component listings start either from AssemblyDoc.GetComponents(false) or
 * from a recursive walk of GetChildren. They return path lists, component lists or a Hashtable
 * keyed by path plus configuration, and TryGetComponent reads that table back. Open-document
 * searches step through EnumDocuments2 one document at a time until Next yields null. Small static
 * wrappers at the end carry most string-table, hashtable and SolidWorks calls. The static
 * constructor runs the resource and binding setup before reading two string-table entries into
 * shared fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Collections;
using System.Web.Services;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
namespace DocumentAutomation
{
    internal partial class SolidWorksDocumentUtils
    {
        /// <summary>
        /// Holds string-table entry 23756; it and cachedText2 are filled once, in the static
        /// constructor.
        /// </summary>
        private static object cachedText1;
        /// <summary>
        /// Holds string-table entry 23848.
        /// </summary>
        private static object cachedText2;

        #region 引用模型
        /// <summary>
        /// Parts and assemblies are returned as they are. For anything else, o_doc or o_dd is
        /// treated as a drawing, and the method returns the document behind one of its views; sView
        /// receives that view's referenced configuration. Any exception on the drawing path is
        /// logged and yields null.
        /// </summary>
        internal static ModelDoc2 GetReferencedDocument(Object o_doc, Object o_dd, ref string sView)
        {
            int atp_doc;
            ModelDoc2 referModel;
            Sheet sheet;

            // A null o_doc becomes type 0, which falls to the drawing branch, so a caller can pass
            // only o_dd.
            if (o_doc == null)
            {
                atp_doc = 0;
            }
            else
            {
                atp_doc = ((IModelDoc2)o_doc).GetType();
            }

            switch (atp_doc)
            {
                case (int)swDocumentTypes_e.swDocPART:
                    return (ModelDoc2)o_doc;

                case (int)swDocumentTypes_e.swDocASSEMBLY:
                    return (ModelDoc2)o_doc;

                default:
                    referModel = null;
                    try
                    {
                        if (o_dd == null)
                        {
                            // With no separate drawing given, o_doc itself must be a drawing;
                            // another type throws on the cast and ends in the catch below.
                            o_dd = (DrawingDoc)o_doc;
                        }

                        sheet = (Sheet)((DrawingDoc)o_dd).GetCurrentSheet();
                        // The sheet's custom-property view name selects the view; an empty name
                        // means the first view with a model is used.
                        string sPropView = sheet.CustomPropertyView;

                        View vObj = null;
                        View vObj1 = null;

                        List<View> views = SolidWorksDrawingTools2.DrawingViewHelper.GetDrawingViews(o_dd);
                        // vObj1 remembers the first view that references a model. With an empty
                        // property name the loop stops at that view. Otherwise it keeps scanning,
                        // and the last view whose name equals the property name wins. Example:
                        // property "Main", views A (model), Main (model) gives vObj1 = A and vObj
                        // = Main.
                        foreach (View view in views)
                        {
                            if (view.GetReferencedModelName() != "")
                            {
                                if (vObj1 == null)
                                {
                                    vObj1 = view;
                                }
                                if (sPropView.Length <= 0)
                                {
                                    vObj = view;
                                    break;
                                }
                                if (view.Name == sPropView)
                                {
                                    vObj = view;
                                }
                            }
                        }

                        // If no name matched, the fallback order is the active drawing view, then
                        // the first view with a model; if both are null the next line throws and
                        // the catch returns null.
                        if (vObj == null)
                        {
                            vObj = (View)((DrawingDoc)o_dd).ActiveDrawingView;
                            if (vObj == null)
                            {
                                vObj = vObj1;
                            }
                        }

                        referModel = (ModelDoc2)vObj.ReferencedDocument;
                        // sView is written only after a view resolved, so on failure it keeps the
                        // caller's value.
                        sView = vObj.ReferencedConfiguration;
                    }
                    catch (Exception ex)
                    {
                        // The message is string-table entry 23694 followed by the exception text.
                        ReportError(LookupString(23694) + ex.Message);
                    }
                    return referModel;
            }
        }

        /// <summary>
        /// Tries an exact lookup by path through the running application first. It then falls back
        /// to a case-insensitive scan of every open document. It returns null when SolidWorks is
        /// unavailable or nothing matches.
        /// </summary>
        internal static ModelDoc2 FindOpenDocument(Object objdocr)
        {
            string partDockPath;//通过全路径名打开文档
            ModelDoc2 doc;
            EnumDocuments2 enumDocuments2;
            int atpDoc;

            if (GetSldWorksApp() == null)
            {
                return null;
            }

            partDockPath = "";
            // objdocr is replaced by the resolved path, and both lookups below use that value.
            objdocr = SolidWorksDocumentTasks.SolidWorksDocumentHelper.ResolveDocumentPath(objdocr, ref partDockPath);
            doc = ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).GetOpenDocument((string)objdocr);
            if (doc != null)
            {
                return doc;
            }

            // The fallback scan only runs when the exact-name lookup returns null.
            enumDocuments2 = ((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()).EnumDocuments2();
            if (enumDocuments2 == null)
            {
                return null;
            }

            atpDoc = 0;
            // Next fetches one document per call; a null document means the enumeration is
            // exhausted.
            enumDocuments2.Next(1, out doc, ref atpDoc);
            // The target is lowercased once, and each document path inside the loop, so
            // "C:\Work\Plate.X" matches "c:\work\plate.x".
            objdocr = ToLowerString(objdocr);
            while (doc != null)
            {
                if (StringEquals(ToLowerString(doc.GetPathName()), objdocr))
                {
                    return doc;
                }

                enumDocuments2.Next(1, out doc, ref atpDoc);
            }
            return null;
        }

        /// <summary>
        /// Walks all open documents and collects the paths of the wanted kinds; an unavailable
        /// application or enumerator gives an empty list. Duplicates are not removed.
        /// </summary>
        internal static List<string> GetOpenDocumentPaths(bool visibleOnly, bool wantAsms, bool wantDRW, bool wantParts, bool ignoreCase)
        {
            List<string> openDocList = new List<string>();

            if (((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()) == null)
            {
                return openDocList;
            }

            EnumDocuments2 openDocs = ((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()).EnumDocuments2();
            if (openDocs == null)
            {
                return openDocList;
            }

            ModelDoc2 aModel = null;
            int numFound = 0;
            openDocs.Next(1, out aModel, ref numFound);
            while (aModel != null)
            {
                // With visibleOnly false, hidden documents are included too.
                if (visibleOnly == false || ((ModelDoc2)aModel).Visible == true)
                {
                    int docType = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(aModel);
                    // Only type codes 1 to 3 are considered. Code 1 is gated by wantParts, 2 by
                    // wantAsms and 3 by wantDRW.
                    if ((docType > 0) && (docType < 4))
                    {
                        string docPath = ((ModelDoc2)aModel).GetPathName();
                        // ignoreCase only changes the strings returned; no matching happens here.
                        if (ignoreCase)
                        {
                            docPath = docPath.ToLower();
                        }

                        if (docType == 1)
                        {
                            if (wantParts)
                            {
                                openDocList.Add(docPath);
                            }
                        }
                        if (docType == 2)
                        {
                            if (wantAsms)
                            {
                                openDocList.Add(docPath);
                            }
                        }
                        if (docType == 3)
                        {
                            if (wantDRW)
                            {
                                openDocList.Add(docPath);
                            }
                        }
                    }
                }

                openDocs.Next(1, out aModel, ref numFound);
            }
            return openDocList;
        }

        /// <summary>
        /// Same walk and type gating as GetOpenDocumentPaths, but it returns the document objects
        /// themselves and applies no case handling.
        /// </summary>
        internal static List<ModelDoc2> GetOpenDocuments(bool visibleOnly, bool wantAsms, bool wantDRW, bool wantParts)
        {
            List<ModelDoc2> openDocList = new List<ModelDoc2>();

            if (((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()) == null)
            {
                return openDocList;
            }

            EnumDocuments2 openDocs = ((SolidWorks.Interop.sldworks.ISldWorks)GetSldWorksApp()).EnumDocuments2();
            if (openDocs == null)
            {
                return openDocList;
            }

            ModelDoc2 aModel = null;
            int numFound = 0;
            openDocs.Next(1, out aModel, ref numFound);
            while (aModel != null)
            {
                if (visibleOnly == false || ((ModelDoc2)aModel).Visible == true)
                {
                    int docType = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(aModel);
                    if (docType == 1)
                    {
                        if (wantParts)
                        {
                            openDocList.Add(aModel);
                        }
                    }
                    if (docType == 2)
                    {
                        if (wantAsms)
                        {
                            openDocList.Add(aModel);
                        }
                    }
                    if (docType == 3)
                    {
                        if (wantDRW)
                        {
                            openDocList.Add(aModel);
                        }
                    }
                }

                openDocs.Next(1, out aModel, ref numFound);
            }
            return openDocList;
        }

        /// <summary>
        /// Returns the component of the first selected object in an assembly. It returns null for a
        /// missing document, a non-assembly, an empty selection or a selection without a component.
        /// </summary>
        internal static Component2 GetSelectedComponent(Object o_doc)
        {
            SelectionMgr selMgr;
            Component2 comp;
            int atp_doc;

            if (o_doc == null)
            {
                // A missing document is replaced by the result of GetActiveDocument(false); the
                // following null check covers the case where no document is active.
                o_doc = BoxBoolean(false);
            }

            if (o_doc == null)
            {
                return null;
            }

            atp_doc = GetDocumentTypeCode(o_doc);
            if (atp_doc != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return null;
            }

            selMgr = (SelectionMgr)((IModelDoc2)o_doc).SelectionManager;
            if (GetSelectedObjectCount2(selMgr) <= 0)
            {
                return null;
            }

            // SolidWorks selection indices start at 1, so this reads the first selection.
            comp = (Component2)selMgr.GetSelectedObjectsComponent2(1);
            if (comp == null)
            {
                return null;
            }

            // The value returned by ResolveComponentState is discarded; the component is returned
            // whatever it reports.
            ResolveComponentState(comp);
            return comp;
        }
        #endregion

        #region 引用模型列表
        /// <summary>
        /// GetAllComponents(false, ...) fills the list passed by reference, and that list is
        /// returned.
        /// </summary>
        internal static List<string> GetComponentPaths()
        {
            List<string> allCompList = new List<string>();
            GetAllComponents(false, ref allCompList);
            return allCompList;
        }
        /// <summary>
        /// Maps each component from GetAllChildComponents to its path; a null component list gives
        /// an empty path list.
        /// </summary>
        internal static List<string> GetComponentPathList(bool topLevelOnly)
        {
            List<string> refCompList = new List<string>();
            List<Component2> completeRefList = GetAllChildComponents(topLevelOnly);
            if (completeRefList != null)
            {
                foreach (Component2 refComp in completeRefList)
                {
                    refCompList.Add(refComp.GetPathName());
                }
            }
            return refCompList;
        }

        /// <summary>
        /// Gathers the children of every component that GetAllComponents(true, ...) returns. A null
        /// result is passed on as null rather than as an empty list, so callers must check for it.
        /// </summary>
        internal static List<Component2> GetAllChildComponents(bool topLevelOnly)
        {
            List<string> shouldBeEmptyList = new List<string>();
            List<Component2> allComps = GetAllComponents(true, ref shouldBeEmptyList);

            if (allComps != null)
            {
                List<Component2> childComponents = new List<Component2>();
                foreach (Component2 comp in allComps)
                {
                    List<Component2> thisCompChildren = CollectChildComponents(comp, topLevelOnly);
                    if ((thisCompChildren != null) && (thisCompChildren.Count > 0))
                    {
                        childComponents.AddRange(thisCompChildren);
                    }
                }
                return childComponents;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Depth-first, each child is followed by its own descendants. Example: A has children B
        /// and C, and B has child D; the full walk gives [B, D, C], and topLevelOnly gives [B, C].
        /// </summary>
        internal static List<Component2> CollectChildComponents(Object comp, bool topLevelOnly)
        {
            List<Component2> children = new List<Component2>();
            // A null or empty children array leaves the list empty, and that also ends the
            // recursion.
            object[] tempArray = (object[])((Component2)comp).GetChildren();
            if (tempArray != null && tempArray.Length > 0)
            {
                for (int i = 0; i < tempArray.Length; i++)
                {
                    Component2 child = (Component2)tempArray[i];
                    children.Add(child);
                    if (topLevelOnly == false)
                    {
                        List<Component2> grandChildren = CollectChildComponents(child, topLevelOnly);
                        if ((grandChildren != null) && (grandChildren.Count > 0))
                        {
                            children.AddRange(grandChildren);
                        }
                    }
                }
            }
            return children;
        }
        #endregion

        #region 引用模型数量
        /// <summary>
        /// The argument must be an AssemblyDoc, otherwise the cast throws. Mode 0 returns every
        /// distinct component path.
        /// </summary>
        internal static List<string> GetAssemblyComponentPaths(Object comp)
        {
            AssemblyDoc compDoc = (AssemblyDoc)comp;
            return GetFilteredComponentPaths(compDoc, 0);
        }

        /// <summary>
        /// curMatCheck picks the filter. 0 keeps every path. 1 keeps paths whose lowercased
        /// extension equals string entry 23738. 11 keeps the same extension but only where
        /// matChecker reports true for the owning model. Any other value keeps extension matches
        /// against entry 9458.
        /// </summary>
        internal static List<string> GetFilteredComponentPaths(Object comp, int curMatCheck)
        {
            List<string> current_array_ = new List<string>();
            SheetMetalTools.SheetMetalHelper matChecker = null;

            // Mode 11 returns an empty list up front unless AreEmptyStringsEqual returns true;
            // only then is the checker created.
            if (curMatCheck == 11)
            {
                if (!PptAuthorTools.PresentationAddin.AreEmptyStringsEqual())
                {
                    return current_array_;
                }
                matChecker = new SheetMetalTools.SheetMetalHelper();
            }

            if (comp == null)
            {
                return current_array_;
            }

            // GetComponents(false) returns components at every level of the assembly, not only
            // top-level ones.
            object[] compList = (object[])((AssemblyDoc)comp).GetComponents(false);
            if (compList == null)
            {
                return current_array_;
            }
            foreach (Component2 current_comp_ in compList)
            {
                string compName = current_comp_.GetPathName();
                // Duplicates are checked on the raw path before any filter, so each path is tested
                // once. The List.Contains check costs O(n) per component.
                if (!current_array_.Contains(compName))
                {
                    if (curMatCheck == 0)
                    {
                        current_array_.Add(compName);
                    }
                    else
                    {
                        // The extension includes the dot and keeps its case until compared, e.g.
                        // "C:\work\gear.ABC" gives ".ABC", compared as ".abc".
                        string compExt = compName.Substring(compName.LastIndexOf('.'));
                        if (curMatCheck == 1 || curMatCheck == 11)
                        {
                            if (compExt.ToLower() == StringResources.StringTable.GetString(23738))
                            {
                                if (curMatCheck == 1)
                                {
                                    current_array_.Add(compName);
                                }
                                else
                                {
                                    // The owning model of the component, not the component, is
                                    // passed to the checker.
                                    ModelDoc2 modelDoc = (ModelDoc2)ComponentSuppression.ComponentSuppressor.GetOwningModel(current_comp_);
                                    bool hasMat = matChecker.GetCachedPathResult(modelDoc);
                                    if (hasMat)
                                    {
                                        current_array_.Add(compName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (compExt.ToLower() == StringResources.StringTable.GetString(9458))
                            {
                                current_array_.Add(compName);
                            }
                        }
                    }

                }
            }
            return current_array_;

        }
        #endregion

        #region 所有引用
        /// <summary>
        /// Returns each component from the full multi-level list once, with duplicates dropped by
        /// List.Contains using the Component2 objects' equality. A null argument or an empty result
        /// gives an empty list.
        /// </summary>
        internal static List<Component2> GetUniqueComponents(Object comp)
        {
            List<Component2> all_comps = new List<Component2>();

            if (comp == null)
            {
                return all_comps;
            }

            object[] compList = (object[])((AssemblyDoc)comp).GetComponents(false);
            if (compList == null)
            {
                return all_comps;
            }
            foreach (object current_object_ in compList)
            {
                Component2 current_comp_ = (Component2)current_object_;
                if (!all_comps.Contains(current_comp_))
                {
                    all_comps.Add(current_comp_);
                }
            }

            return all_comps;
        }
        #endregion

        #region 引用模型 哈希
        /// <summary>
        /// The key is path, entry 9662, referenced configuration and entry 9668, concatenated. Only
        /// the first component per key is stored, so two instances of one file in the same
        /// configuration give one entry. Another configuration gives a second entry.
        /// </summary>
        internal static Hashtable BuildComponentPathTable(Object comp)
        {
            Hashtable compTable;
            string currentPathName;
            compTable = new Hashtable();
            if (comp != null)
            {
                object[] compList = (object[])((AssemblyDoc)comp).GetComponents(false);
                if (compList == null)
                {
                    return compTable;
                }
                foreach (Object current_object_ in compList)
                {
                    Component2 current_comp_ = (Component2)current_object_;
                    currentPathName = (string)BuildComponentKey(current_comp_.GetPathName(), StringResources.StringTable.GetString(9662), current_comp_.ReferencedConfiguration, StringResources.StringTable.GetString(9668));
                    // The check is needed because Hashtable.Add throws on a duplicate key.
                    if (!HashtableContainsKey(compTable, currentPathName))
                    {
                        HashtableAdd(compTable, currentPathName, current_comp_);
                    }
                }
            }
            return compTable;
        }
        #endregion

        #region 获取指定对象
        /// <summary>
        /// comp must be a Hashtable such as the one BuildComponentPathTable returns; the key test
        /// sits outside the try, so another type throws to the caller. A missing key or a value
        /// that is not a Component2 gives null.
        /// </summary>
        internal static Component2 TryGetComponent(Object comp, Object index)
        {
            if (comp == null)
            {
                return null;
            }
            else
            {
                if (HashtableContainsKey(comp, index))
                {
                    try
                    {
                        return (Component2)HashtableGetItem(comp, index);
                    }
                    catch
                    {

                    }
                }
            }

            return null;
        }
        #endregion
        /// <summary>
        /// Each instance repeats the bindings call that the static constructor already made.
        /// </summary>
        public SolidWorksDocumentUtils()
        {
            InitializeBindings();
        }
        /// <summary>
        /// Runs once per type load, in this order: resource loader setup, the bindings call, then
        /// the two string-table reads that fill cachedText1 and cachedText2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SolidWorksDocumentUtils()
        {
            InitializeCallSiteBinder();
            InitializeBindings();
            cachedText1 = LookupString(23756);
            cachedText2 = LookupString(23848);
        }

        #region Helper Functions
        /// <summary>
        /// Returns the raw SolidWorks document type of an IModelDoc2; a non-IModelDoc2 argument
        /// throws on the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType(object c)
        {
            return ((IModelDoc2)c).GetType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle runtimeTypeHandle)
        {
            return Type.GetTypeFromHandle(runtimeTypeHandle);
        }
        /// <summary>
        /// Creates a C# runtime binder for a dynamic conversion between the two given types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags csharpBinderFlags, Type type1, Type type2)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(csharpBinderFlags, type1, type2);
        }

        /// <summary>
        /// Both arguments are cast to string, so two nulls compare equal and a non-string throws
        /// InvalidCastException. The comparison is ordinal and case-sensitive, which is why
        /// FindOpenDocument lowercases both sides first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object obj1, object obj2)
        {
            return (string)obj1 == (string)obj2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int token)
        {
            return StringResources.StringTable.GetString(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        /// <summary>
        /// string.Concat treats a null part as empty, so a null exception message still yields the
        /// prefix.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        /// <summary>
        /// Every error in this class goes through here to DiagnosticLogger.LogError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportError(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.LogError(message);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return !AlwaysTrue();
        }

        /// <summary>
        /// Despite its name, it only forwards both parts to FileHelper.BuildPathFromParts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ApplyBinaryOperation(object c, object d)
        {
            return FileTools.FileHelper.BuildPathFromParts(c, d);
        }
        /// <summary>
        /// File.Exists returns false rather than throwing for null or malformed paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }


        /// <summary>
        /// Same result as FindOpenDocument, typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ForwardFindOpenDocument(object c)
        {
            return FindOpenDocument(c);
        }

        /// <summary>
        /// FindOpenDocument checks this value for null but does its exact-name lookup through
        /// SolidWorksLauncher.SolidWorksApp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSldWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        /// <summary>
        /// ToLower uses the current culture, so the case-insensitive matches above follow that
        /// culture's rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object c)
        {
            return ((string)c).ToLower();
        }

        /// <summary>
        /// Returns the result of GetActiveDocument with the flag passed through, not a boxed
        /// boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BoxBoolean(bool isOn)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument(isOn);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentTypeCode(object c)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedObjectCount2(object c)
        {
            return ((ISelectionMgr)c).GetSelectedObjectCount();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ResolveComponentState(object c)
        {
            return ComponentSuppression.ComponentSuppressor.ApplySuppression(c);
        }

        /// <summary>
        /// string.Concat over objects turns null parts into empty text, so a null configuration
        /// still produces a key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BuildComponentKey(object obj1, object obj2, object obj3, object obj4)
        {
            return string.Concat(obj1, obj2, obj3, obj4);
        }

        /// <summary>
        /// Hashtable.ContainsKey throws on a null key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HashtableContainsKey(object c, object d)
        {
            return ((Hashtable)c).ContainsKey(d);
        }

        /// <summary>
        /// Throws on a duplicate key, so callers test HashtableContainsKey first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void HashtableAdd(object c, object d, object e)
        {
            ((Hashtable)c).Add(d, e);
        }

        /// <summary>
        /// The indexer returns null for an absent key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object HashtableGetItem(object comp, object index)
        {
            return ((Hashtable)comp)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeBindings()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        
        /// <summary>
        /// Called first in the static constructor, before any string-table lookup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization | System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeCallSiteBinder()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
        #endregion
    }
}
