/*
 * Wraps SolidWorks interop calls to find open documents, a drawing's model and the components of
 * assemblies. The open-document methods walk the application's document enumerator one document at
 * a time, filter by visibility and document type, and return paths or models. The component
 * methods work either from root components or from an assembly's full component array,
 * deduplicating by path, by reference or by a path-plus-configuration key.
 * ResolveComponentModelWithType and GetSelectedComponent call the suppression helper before
 * handing a component back, and the model resolver falls back to an open-document lookup by the
 * component's path.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksDocumentTools2
{
  internal partial class DocumentHelpers
  {
    /// <summary>
    /// Values for the filter argument of CollectComponentPaths: 0 keeps every unique path,
    /// PartsFilter keeps paths matching one resource extension, SheetMetalPartsFilter also asks a
    /// sheet-metal helper, and any other value matches a second resource extension.
    /// </summary>
    private const int PartsFilter = 1;
    private const int SheetMetalPartsFilter = 11;

    /// <summary>
    /// Both fields are filled once by the static constructor, from resource lookups, before any
    /// member of the class runs.
    /// </summary>
    private static object firstCachedText;
    private static object secondCachedText;

    static DocumentHelpers()
    {
      DocumentHelpers.firstCachedText = Resources.ResourceLookup.GetString(465008);
      DocumentHelpers.secondCachedText = Resources.ResourceLookup.GetString(465100);
    }

    /// <summary>
    /// Returns the model of a drawing.  Parts and assemblies are returned as they are.
    /// </summary>
    internal static ModelDoc2 GetReferencedDocument(
      object document
      , object drawing
      , ref string configurationName               //Out, referenced configuration
      )
    {
      // Stays null if any step in the try block throws, so callers get null rather than an
      // exception.
      ModelDoc2 model = null;

      if (document != null)
      {
        // A part or assembly goes back as it is and configurationName is left untouched; only
        // drawings go through the view search.
        int documentType = ((IModelDoc2)document).GetType();
        if (documentType == (int)swDocumentTypes_e.swDocPART || documentType == (int)swDocumentTypes_e.swDocASSEMBLY)
          return (ModelDoc2)document;
      }

      try
      {
        //Get the open drawing document
        if (null == drawing)
          drawing = (DrawingDoc)document;

        Sheet sheet = (Sheet)((IDrawingDoc)drawing).GetCurrentSheet();
        // This name is compared with view names below; an empty name means the first view with a
        // model is taken.
        string viewName = sheet.CustomPropertyView;

        // Loop through the Drawing Views
        View foundView = null, firstModelView = null;
        List<View> views = SolidWorksDrawingTools2.DrawingViewHelper.GetDrawingViews(drawing);
        foreach (View view in views)
        {
          // Views with no referenced model are skipped, so neither foundView nor firstModelView
          // can end up being one of them.
          if (view.GetReferencedModelName() == "")
            continue;

          if (null == firstModelView)
            firstModelView = view;

          // With no view name set, the first model view wins at once and the loop stops.
          if (viewName.Length <= 0)
          {
            foundView = view;
            break;
          }

          // There is no break here, so if several views share the name, the last one in list order
          // wins.
          if (view.Name == viewName)
            foundView = view;
        }

        // If the active view is also null and no view had a model, the property read below throws
        // and the method returns null.
        if (null == foundView)
        {
          // No matching view: use the active view, else the first view with a model.
          foundView = (View)((IDrawingDoc)drawing).ActiveDrawingView;
          if (null == foundView)
            foundView = firstModelView;
        }

        model = foundView.ReferencedDocument;
        // configurationName is written only on success; on failure the caller's value stays as
        // passed in.
        configurationName = foundView.ReferencedConfiguration;
      }
      catch (Exception exc)
      {
        ErrorReporting.ErrorLogger.LogError("Problem getting the drawing information: " + exc.Message);
      }

      return model;
    }

    ///
    /// Get an open document by path.
    /// 
    internal static ModelDoc2 FindOpenDocumentByPath(object path)
    {
      if (null == BinderServices.SolidWorksSessionManager.GetSolidWorksApp())
        return null;

      string suffix = "";
      // The string returned by SplitConfigurationName replaces path and is what both lookups below
      // use.
      path = SolidWorksDocumentTasks.SolidWorksDocumentHelper.SplitConfigurationName(path, ref suffix);

      // Exact lookup first; if it finds nothing, every open document is compared
      // case-insensitively.
      ModelDoc2 document = ((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).GetOpenDocument((string)path);
      if (null != document)
        return document;

      EnumDocuments2 documents = BinderServices.SolidWorksSessionManager.GetSolidWorksApp().EnumDocuments2();
      if (null == documents)
        return null;

      int fetched = 0;
      // Next fetches one document per call and sets it to null when the enumeration is exhausted,
      // which ends the loop.
      documents.Next(1, out document, ref fetched);
      path = ((string)path).ToLower();

      while (document != null)
      {
        // Both sides are lower-cased, so a request for "C:\A.SLDPRT" matches an open
        // "c:\a.sldprt".
        if (document.GetPathName().ToLower() == (string)path)
          return document;

        documents.Next(1, out document, ref fetched);
      }

      return null;
    }

    /// <summary>
    /// Get a list of the open SolidWorks documents.  
    /// </summary>
    /// <param name="visibleOnly"></param>
    /// <param name="includeAssemblies"></param>
    /// <param name="includeDrawings"></param>
    /// <param name="includeParts"></param>
    /// <param name="toLower"></param>
    /// <returns></returns>
    internal static List<string> GetOpenDocumentPaths(
      bool visibleOnly
      , bool includeAssemblies
      , bool includeDrawings
      , bool includeParts
      , bool toLower
      )
    {
      List<string> paths = new List<string>();

      if (null == BinderServices.SolidWorksSessionManager.GetSolidWorksApp())
        return paths;

      EnumDocuments2 documents = BinderServices.SolidWorksSessionManager.GetSolidWorksApp().EnumDocuments2();

      if (documents == null)
        return paths;

      ModelDoc2 document = null;
      int fetched = 0;

      documents.Next(1, out document, ref fetched);
      while (document != null)
      {
        // With visibleOnly false every document passes; with true, hidden documents are skipped.
        if (!visibleOnly || document.Visible)
        {
          int documentType = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(document);

          // Codes 1 to 3 are part, assembly and drawing in swDocumentTypes_e, so other document
          // types are skipped before their path is read.
          if (documentType > 0 && documentType < 4)
          {
            string path = document.GetPathName();

            // Lower-casing happens before the add, so the list holds only lower-case paths when
            // toLower is true.
            if (toLower)
              path = path.ToLower();

            if (documentType == (int)swDocumentTypes_e.swDocPART)
            {
              if (includeParts)
                paths.Add(path);
            }

            if (documentType == (int)swDocumentTypes_e.swDocASSEMBLY)
            {
              if (includeAssemblies)
                paths.Add(path);
            }

            if (documentType == (int)swDocumentTypes_e.swDocDRAWING)
            {
              if (includeDrawings)
                paths.Add(path);
            }
          }
        }

        documents.Next(1, out document, ref fetched);
      }

      return paths;
    }

    ///
    ///  Get a list of the SolidWorks documents that
    ///  are open.  
    ///  
    internal static List<ModelDoc2> GetOpenModelDocs(
      bool visibleOnly
      , bool includeAssemblies
      , bool includeDrawings
      , bool includeParts
      )
    {
      // Same enumeration as GetOpenDocumentPaths, but returns the documents themselves and needs
      // no range check because each type is matched by equality.
      List<ModelDoc2> models = new List<ModelDoc2>();
      ModelDoc2 document = null;
      int fetched;
      int documentType;

      if (null == BinderServices.SolidWorksSessionManager.GetSolidWorksApp())
        return models;

      EnumDocuments2 documents = BinderServices.SolidWorksSessionManager.GetSolidWorksApp().EnumDocuments2();

      if (documents == null)
        return models;

      fetched = 0;
      documents.Next(1, out document, ref fetched);
      while (document != null)
      {
        if (!visibleOnly || document.Visible)
        {
          documentType = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(document);

          if (documentType == (int)swDocumentTypes_e.swDocPART)
          {
            if (includeParts)
              models.Add(document);
          }

          if (documentType == (int)swDocumentTypes_e.swDocASSEMBLY)
          {
            if (includeAssemblies)
              models.Add(document);
          }

          if (documentType == (int)swDocumentTypes_e.swDocDRAWING)
          {
            if (includeDrawings)
              models.Add(document);
          }
        }

        documents.Next(1, out document, ref fetched);
      }

      return models;
    }

    internal static ModelDoc2 ResolveComponentModel(object component)
    {
      // The suppression state is discarded; callers needing it use ResolveComponentModelWithType.
      int state = -1;
      return ResolveComponentModelWithType(component, ref state);
    }

    /// <summary>
    /// Returns the model of the component.
    /// </summary>
    internal static ModelDoc2 ResolveComponentModelWithType(
      object component       //In
      , ref int state     //Out
      )
    {
      if (component == null)
        return null;

      // Suppression is applied before the model is read, and its result reaches the caller even if
      // the model lookup below fails.
      state = ComponentSuppression.ComponentSuppressor.ApplySuppression(component);

      try
      {
        ModelDoc2 model = (ModelDoc2)((IComponent2)component).GetModelDoc2();

        // Get the path to the component's selected configuration's
        // part or assembly file.  
        // Get the document by path
        if (null == model)
        {
          // When the component gives no model, its file path is looked up among the open documents
          // instead.
          string path = ((IComponent2)component).GetPathName();
          model = BinderServices.SolidWorksSessionManager.GetSolidWorksApp().GetOpenDocument(path);
        }

        return model;
      }
      catch
      {
      }

      // Any exception in the lookup lands here; state still holds the suppression result.
      return null;
    }

    /// <summary>
    /// Get the selected component of the given assembly document.
    /// </summary>
    /// <param name="document"></param>
    /// <returns></returns>
    internal static Component2 GetSelectedComponent(
      object document       //In, solidworks document
      )
    {
      // A null argument falls back to the active document, and the method returns null if there is
      // none either.
      if (null == document)
        document = ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(false);
      if (null == document)
        return null;

      // Only assembly documents are searched; parts and drawings return null.
      if (SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(document) != (int)swDocumentTypes_e.swDocASSEMBLY)
        return null;

      SelectionMgr selection = (SelectionMgr)((IModelDoc2)document).SelectionManager;
      if (selection.GetSelectedObjectCount() <= 0)
        return null;

      // Selection indexes in the SolidWorks API start at 1, so this reads the component of the
      // first selected object.
      Component2 component = (Component2)selection.GetSelectedObjectsComponent2(1);
      if (component != null)
      {
        // The suppression result is ignored here; only the component is returned.
        ComponentSuppression.ComponentSuppressor.ApplySuppression(component);
        return component;
      }

      return null;
    }

    /// <summary>
    /// Get the document paths collected with the root components.
    /// </summary>
    /// <returns></returns>
    internal static List<string> GetRootComponentPaths()
    {
      List<string> paths = new List<string>();

      // The list is filled through the ref parameter; the returned component list is not used
      // here.
      GetRootComponents(false, ref paths);

      return paths;
    }

    ///
    /// Get the paths of all components.
    /// 
    internal static List<string> GetComponentPaths(
      bool topLevelOnly
      )
    {
      List<string> paths = new List<string>();
      // GetAllComponents returns null when there are no roots, which leaves the path list empty.
      List<Component2> components = GetAllComponents(topLevelOnly);

      if (components != null)
      {
        foreach (Component2 component in components)
          paths.Add(component.GetPathName());
      }

      return paths;
    }

    ///
    ///  Get the child components of all the root components.
    ///  
    /// 
    internal static List<Component2> GetAllComponents(bool topLevelOnly)
    {
      List<string> paths = new List<string>();
      // The paths collected alongside the roots are discarded; only the component list is used.
      List<Component2> roots = GetRootComponents(true, ref paths);

      if (roots != null)
      {
        List<Component2> components = new List<Component2>();
        List<Component2> children;
        foreach (Component2 root in roots)
        {
          // Results are concatenated without a duplicate check, so a component reached from two
          // roots appears twice.
          children = GetChildComponents(root, topLevelOnly);
          if (children != null && children.Count > 0)
            components.AddRange(children);
        }

        return components;
      }

      return null;
    }

    /// <summary>
    /// Recursively goes through a component's children to find all the references.
    /// </summary>
    /// <param name="component"></param>
    /// <param name="topLevelOnly"></param>
    /// <returns></returns>
    internal static List<Component2> GetChildComponents(
      object component
      , bool topLevelOnly
      )
    {
      List<Component2> components = new List<Component2>();

      // GetChildren may give null or an empty array, in which case an empty list is returned.
      object[] children = (object[])((IComponent2)component).GetChildren();

      if (children != null && children.Length > 0)
      {
        Component2 child;
        List<Component2> descendants;

        foreach (object item in children)
        {
          child = (Component2)item;
          // Each child is added before its own descendants, so a root with children A (holding A1)
          // and B yields A, A1, B; with topLevelOnly only A and B.
          components.Add(child);
          if (!topLevelOnly)
          {
            // Recurse through the sub assemblies
            descendants = GetChildComponents(child, topLevelOnly);
            if (descendants != null && descendants.Count > 0)
              components.AddRange(descendants);
          }
        }
      }

      return components;
    }

    ///
    /// Get the documents referenced from the given document.
    ///
    internal static List<string> GetAssemblyComponentPaths(object document)
    {
      // The cast throws if the document is not an assembly; filter 0 keeps every unique component
      // path.
      AssemblyDoc assembly = (AssemblyDoc)document;

      return CollectComponentPaths(assembly, 0);
    }

    ///
    /// Get the documents referenced from the given document.
    ///
    internal static List<string> CollectComponentPaths(
      object document       //In, solidworks document
      , int filter     //In, filter by extension
      )
    {
      List<string> paths = new List<string>();    //References

      SheetMetalTools.SheetMetalHelper sheetMetalHelpers = null;
      // The sheet-metal filter needs a helper; when CheckEmptyStringsEqual is false an empty list
      // is returned before the document is even checked.
      if (filter == SheetMetalPartsFilter)
      {
        if (PptAuthorAddin.PptAddinSettings.CheckEmptyStringsEqual())
          sheetMetalHelpers = new SheetMetalTools.SheetMetalHelper();
        else
          return paths;
      }

      if (document == null)
        return paths;

      // Passing false to GetComponents returns components at every level, not just top-level ones.
      object[] components = (object[])((IAssemblyDoc)document).GetComponents(false);

      Component2 component;
      string path, extension;
      ModelDoc2 model;
      bool isSheetMetal;

      foreach (object item in components)
      {
        component = (Component2)item;
        path = component.GetPathName();

        // Deduplication uses exact, case-sensitive path comparison, so each file is listed once
        // however many instances it has.
        if (paths.Contains(path))
          continue;

        if (filter == 0)
          paths.Add(path);
        else
        {
          // The extension includes the dot; a path without any dot makes LastIndexOf return -1 and
          // Substring throw, which this method does not catch.
          extension = path.Substring(path.LastIndexOf('.'));

          // Get just the parts
          if (filter == PartsFilter || filter == SheetMetalPartsFilter)
          {
            if (extension.ToLower() == Resources.ResourceLookup.GetString(19744))
            {
              if (PartsFilter == filter)
                paths.Add(path);
              else
              {
                // Each matching part component is resolved to its model, which also applies
                // suppression, before the helper decides whether it is sheet metal.
                model = DocumentHelpers.ResolveComponentModel(component);
                isSheetMetal = sheetMetalHelpers.GetCachedPathResult(model);
                if (isSheetMetal)
                  paths.Add(path);
              }
            }
          }
          else if (extension.ToLower() == Resources.ResourceLookup.GetString(19726))
            paths.Add(path);
        }
      }

      return paths;
    }

    /// <summary>
    /// Flatten a list of components. 
    /// </summary>
    /// <param name="assembly"></param>
    /// <returns></returns>
    internal static List<Component2> GetUniqueComponents(object assembly)
    {
      List<Component2> unique = new List<Component2>();
      if (assembly == null)
        return unique;

      // Contains compares the component wrappers, so only repeated identical entries are dropped.
      object[] components = (object[])((IAssemblyDoc)assembly).GetComponents(false);
      Component2 component;

      foreach (object item in components)
      {
        component = (Component2)item;
        if (!unique.Contains(component))
          unique.Add(component);
      }

      return unique;
    }

    /// <summary>
    /// Build a table of the components of an assembly, keyed by
    /// the component path and its referenced configuration.
    /// </summary>
    /// <param name="assembly"></param>
    /// <returns></returns>
    internal static System.Collections.Hashtable BuildComponentTable(object assembly)
    {
      System.Collections.Hashtable table = null;
      object[] components = null;
      Component2 component = null;
      string key = null;
      int index = 0;

      table = new System.Collections.Hashtable();

      if (assembly == null)
        return table;

      components = (object[])((IAssemblyDoc)assembly).GetComponents(false);

      for (index = 0; index < components.Length; index++)
      {
        component = (Component2)components[index];

        // to place in the hashtable.
        key = component.GetPathName() + Resources.ResourceLookup.GetString(3960) + component.ReferencedConfiguration + Resources.ResourceLookup.GetString(3954);
        // The first component for each key is kept; later ones with the same key are skipped.
        if (table.ContainsKey(key) == true)
          continue;

        table.Add(key, component);
      }

      return table;
    }

    /// <summary>
    /// Look up a component in a table built by <tt>BuildComponentTable</tt>.
    /// </summary>
    /// <param name="table">component table</param>
    /// <param name="key">component key</param>
    /// <returns>the component or <b>null if failed</b></returns>
    internal static Component2 LookupComponent(object table, object key)
    {
      if (table == null)
        return null;

      // A missing key returns null; a null key makes ContainsKey throw, which this method does not
      // catch.
      if (!((System.Collections.Hashtable)table).ContainsKey(key))
        return null;

      try
      {
        // A stored value that is not a Component2 fails the cast and is turned into null by the
        // catch.
        return (Component2)((System.Collections.Hashtable)table)[key];
      }
      catch
      {
      }

      return null;
    }
  }
}
