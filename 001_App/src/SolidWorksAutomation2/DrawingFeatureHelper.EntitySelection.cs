/*
 * Finds a named edge or face on a component's body and selects it in the model. The rest of the
 * file is a static partial-class layer of thin forwarding methods. Each one takes its arguments as
 * object, casts them to a SolidWorks interop interface, string, collection or System.Data type,
 * and makes a single call or property read. SelectMatchingEntity uses several of these helpers for
 * entity names, string comparison and lower-casing. The static constructor runs a session reset
 * and host start-up, and then fills LookupValueOne and LookupValueTwo from the string table.
 */
using System;
using System.Collections;
namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        /// <summary>
        /// Looks up an entity by name on the body of the component, selects the first match, and
        /// returns true; it returns false when there is no body or no name matches. Whether the
        /// name contains the string from token 8760 decides the search. If that string is absent,
        /// the body's edges are searched and names are compared case-insensitively. If it is
        /// present, the faces are searched and names are compared exactly. The append and mark
        /// arguments are passed through to the selection helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal bool SelectMatchingEntity(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.Component2 component, string entityName, bool append, int mark)
        {
            SolidWorks.Interop.sldworks.Body2 body = (SolidWorks.Interop.sldworks.Body2)GetComponentBody(component);
            // Without a body there is nothing to search, so the method reports no selection rather
            // than trying to enumerate edges or faces.
            if (body == null)
                return false;
            // IndexOf returns -1 only when the token string does not occur anywhere in entityName,
            // so only that case takes the edge search below. Any occurrence, at any position,
            // sends control to the face search.
            if (IndexOfText(entityName, ResolveStringToken(8760)) == -1)
            {
                object[] edges = (object[])GetBodyEdges(body);
                // Scans edges in the order GetBodyEdges returns them and stops at the first one
                // whose name matches, so a duplicate name later in the array is never selected.
                for (int index = 0; index < edges.Length; index++)
                {
                    SolidWorks.Interop.sldworks.Edge edge = (SolidWorks.Interop.sldworks.Edge)edges[index];
                    string edgeName = (string)GetModelEntityName(model, edge);
                    // Both sides are lower-cased before the ordinal comparison, so "Edge1" and
                    // "EDGE1" match here, unlike in the face branch below.
                    if (AreStringsEqual(ToLowerText(edgeName), ToLowerText(entityName)))
                    {
                        // The same COM object is viewed through the Entity interface, which is the
                        // type the two selection helpers take.
                        SolidWorks.Interop.sldworks.Entity edgeEntity = (SolidWorks.Interop.sldworks.Entity)(object)edge;
                        // Only a mark of exactly 1 goes to SelectEntityByMark with that mark. Any
                        // other value, including 0, selects with a null callout and does not pass
                        // the mark on.
                        if (mark == 1)
                            SelectEntityByMark(edgeEntity, append, mark);
                        else
                            SelectEntity(edgeEntity, append, null);
                        return true;
                    }
                }
                // No edge name matched, and the face search is not tried as a fallback, so the
                // result is false.
                return false;
            }
            SolidWorks.Interop.sldworks.Face2 face = (SolidWorks.Interop.sldworks.Face2)GetBodyFirstFace(body);
            // Walks the face list from the first face by following GetNextFace2 until it yields
            // null. A body with no faces skips the loop entirely.
            while (face != null)
            {
                // Unlike the edge branch, the comparison is exact and case-sensitive, so "Face1"
                // does not match "face1".
                if (AreStringsEqual(GetModelEntityName(model, face), entityName))
                {
                    SolidWorks.Interop.sldworks.Entity faceEntity = (SolidWorks.Interop.sldworks.Entity)(object)face;
                    if (mark == 1)
                        SelectEntityByMark(faceEntity, append, mark);
                    else
                        SelectEntity(faceEntity, append, null);
                    return true;
                }
                // The "as" cast turns a null or non-Face2 result into null, which ends the loop.
                face = GetNextFace2(face) as SolidWorks.Interop.sldworks.Face2;
            }
            return false;
        }
        /// <summary>
        /// Runs once, before the first use of any static member or the first instance of the class.
        /// The session reset comes first, then host start-up, and only then are the two lookup
        /// values resolved from the string table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static DrawingFeatureHelper()
        {
            ResetSession();
            InitializeHost();
            // These two fields keep the string-table results for tokens 8772 and 8824, so later
            // code reads the fields instead of resolving the tokens again.
            LookupValueOne = ResolveStringToken(8772);
            LookupValueTwo = ResolveStringToken(8824);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void InitializeHost()
        {
            StartupHost.Bootstrapper.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ResolveStringToken(int token)
        {
            return ResourceProvider.StringTable.GetString(token);
        }
        /// <summary>
        /// Returns constant results, which a caller can use as a fixed branch condition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool AlwaysTrue()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool AlwaysFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetActiveView(object model)
        {
            // Returns the model's current view as object. SetDisplayMode expects this object when
            // changing the display mode.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).ActiveView;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void SetDisplayMode(object view, int mode)
        {
            ((SolidWorks.Interop.sldworks.IModelView)view).DisplayMode = mode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetDocumentPath(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetPathName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ConcatTwoStrings(object first, object second)
        {
            // string.Concat treats a null argument as empty, so ("ab", null) yields "ab". A
            // non-string argument throws InvalidCastException at the cast.
            return string.Concat((string)first, (string)second);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void ReleaseObject2(object target)
        {
            // Passes the object to the shared COM release routine, which the helpers below do not
            // call themselves.
            ComReleaseHelper.ComCleanup.Release(target);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void ShowShadedView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewDisplayShaded();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void ShowHiddenRemovedView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewDisplayHiddenremoved();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void ShowHiddenGreyedView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewDisplayHiddengreyed();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void ShowWireframeView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewDisplayWireframe();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetFirstView2(object drawing)
        {
            // SolidWorks returns the drawing sheet as the first item of this chain. The drawing
            // views follow through GetNextView2, which returns null after the last one.
            return ((SolidWorks.Interop.sldworks.IDrawingDoc)drawing).GetFirstView();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetReferencedModelName2(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).GetReferencedModelName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool AreStringsEqual(object first, object second)
        {
            // Uses string equality, which is ordinal and case-sensitive. Two nulls compare equal,
            // and null never equals "".
            return (string)first == (string)second;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetNextView2(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).GetNextView();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetReferencedDocument(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).ReferencedDocument;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetReferencedConfiguration(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).ReferencedConfiguration;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal int GetStringLength(object text)
        {
            // The cast makes null input fail with a NullReferenceException on Length rather than
            // returning 0.
            return ((string)text).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetTitle2(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetTitle();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetCurrentApplication()
        {
            // Gets the SolidWorks application object from the application host, for calls such as
            // CloseDocument that need the application rather than a document.
            return ApplicationLocator.AppHost.GetApplication();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void CloseDocument(object application, object documentName)
        {
            ((SolidWorks.Interop.sldworks.ISldWorks)application).CloseDoc((string)documentName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetExtension(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Extension;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool FileExists(object path)
        {
            // File.Exists returns false, without throwing, for null, empty or malformed paths and
            // for files the process cannot see.
            return System.IO.File.Exists((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ToLowerText(object text)
        {
            // ToLower uses the current culture, so results for letters such as the Turkish dotted
            // and dotless i can differ between machines. SelectMatchingEntity applies it to both
            // sides so that they are cased the same way.
            return ((string)text).ToLower();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object StartProcess(object fileName)
        {
            // Process.Start can return null when no new process is created, for example when an
            // existing one is reused to open a document.
            return System.Diagnostics.Process.Start((string)fileName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal int LastIndexOfChar(object text, char character)
        {
            // Returns -1 when the character is absent, which callers need to check before slicing.
            // For example, LastIndexOfChar("a\\b.sldprt", '\\') is 1, and SubstringFrom at 2 gives
            // "b.sldprt".
            return ((string)text).LastIndexOf(character);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object SubstringFrom(object text, int startIndex)
        {
            // A startIndex of -1 or one greater than the length throws
            // ArgumentOutOfRangeException, while a startIndex equal to the length returns "".
            return ((string)text).Substring(startIndex);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool IsPartMirrored(object part)
        {
            return ((SolidWorks.Interop.sldworks.IPartDoc)part).IsMirrored();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence of the old value, case-sensitively. A null old value or an
            // empty old value throws, while a null new value removes the matches.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ResolveInteropTarget(object value)
        {
            // Forwards the value to the formatter's ResolveTarget and returns its result
            // unchanged.
            return Formatting2.NumberFormatter.ResolveTarget(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetConfigurationManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).ConfigurationManager;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetManagerActiveConfiguration(object manager)
        {
            // Returns the active configuration as the configuration manager reports it.
            // GetConfigurationName then reads its name.
            return ((SolidWorks.Interop.sldworks.IConfigurationManager)manager).ActiveConfiguration;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetConfigurationName(object configuration)
        {
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).Name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool AreStringsDifferent(object first, object second)
        {
            // This is the ordinal negation of AreStringsEqual. Callers use it, for example, to
            // compare the active configuration name with a target before switching configurations.
            return (string)first != (string)second;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool ShowConfiguration(object model, object configurationName)
        {
            // Makes the named configuration active and returns false when it cannot be shown, such
            // as when the name does not exist.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).ShowConfiguration2((string)configurationName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetDocActiveConfiguration(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetActiveConfiguration();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool EditRebuild(object model)
        {
            // Rebuilds the model and returns the rebuild result, which is usually called after a
            // configuration change so that the geometry is current.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetConfigurationNameList(object model)
        {
            // Returns the configuration names as an object, typically an array of strings, which
            // AddToList or ListContains can then use.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetConfigurationNames();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal int AddToList(object list, object item)
        {
            // Returns the zero-based index at which the item was added. ArrayList accepts
            // duplicates, so callers that need unique entries check with ListContains first.
            return ((ArrayList)list).Add(item);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool ListContains(object list, object item)
        {
            // Contains compares items with Equals, so two separate string objects with equal text
            // count as a match.
            return ((ArrayList)list).Contains(item);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal int GetDocumentTypeCode(object model)
        {
            // Because the model is cast to IModelDoc2, this calls the interop method that returns
            // the integer document type code rather than System.Object.GetType.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetType();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object AddColumn(object columns, object columnName, Type columnType)
        {
            // Adds a column with the given name and type. The call throws DuplicateNameException
            // if the table already has a column of that name, which ColumnExists can test
            // beforehand.
            return ((System.Data.DataColumnCollection)columns).Add((string)columnName, columnType);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object NewDataRow(object table)
        {
            // A new row takes the table's schema but is not part of the table until AddRow adds it
            // to GetRows.
            return ((System.Data.DataTable)table).NewRow();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void SetRowValueByIndex(object row, int columnIndex, object value)
        {
            ((System.Data.DataRow)row)[columnIndex] = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void AddRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetComponentName(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).Name2;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetCollectionEnumerator(object collection)
        {
            // Works for both DataColumnCollection and DataRowCollection, since both derive from
            // InternalDataCollectionBase. Call MoveNextItem before each GetCurrentItem.
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetCurrentItem(object enumerator)
        {
            // Current has no valid value before the first MoveNext or after MoveNext has returned
            // false.
            return ((IEnumerator)enumerator).Current;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetRowValueByIndex(object row, int columnIndex)
        {
            return ((System.Data.DataRow)row)[columnIndex];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool ColumnExists(object columns, object columnName)
        {
            // Column-name lookup in a DataColumnCollection ignores case unless the table is
            // case-sensitive, so "Name" can match a column called "NAME".
            return ((System.Data.DataColumnCollection)columns).Contains((string)columnName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void SetRowValueByName(object row, object columnName, object value)
        {
            ((System.Data.DataRow)row)[(string)columnName] = value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetAssemblyComponents(object assembly, bool topLevelOnly)
        {
            // When topLevelOnly is true, only the components directly under the assembly are
            // returned. When it is false, the components at every nesting depth are returned.
            return ((SolidWorks.Interop.sldworks.IAssemblyDoc)assembly).GetComponents(topLevelOnly);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetComponentConfiguration(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).ReferencedConfiguration;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool MoveNextItem(object enumerator)
        {
            // Returns false once the collection is exhausted, and callers loop until that point.
            return ((IEnumerator)enumerator).MoveNext();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal System.Windows.Forms.DialogResult ShowMessageBox(object text)
        {
            // Shows a modal box and blocks the calling thread until the user closes it.
            return System.Windows.Forms.MessageBox.Show((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetFirstFeature(object model)
        {
            // Starts the model's feature tree walk. GetNextFeature2 returns the following feature
            // and null after the last one.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).FirstFeature();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetFeatureTypeName(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetTypeName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetFeatureName(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).Name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetNextFeature2(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetNextFeature();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool SelectById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
        {
            // Selects by name and type string at the given coordinates. Append keeps the existing
            // selection, and mark tags the item for commands that read marked selections. A null
            // callout is allowed.
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).SelectByID2((string)name, (string)type, x, y, z, append, mark, (SolidWorks.Interop.sldworks.Callout)callout, selectOption);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal int IndexOfText(object text, object value)
        {
            // String IndexOf uses culture-sensitive comparison. An empty search value returns 0,
            // and a missing value returns -1.
            return ((string)text).IndexOf((string)value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool SetSelectedFeatureProperties(object model, int color, double ambient, double diffuse, double specular, double shininess, double transparency, double emission, bool usePartProperties, bool suppressed, object featureName)
        {
            // Applies color, lighting and suppression settings to the features that are currently
            // selected, so a selection such as SelectById has to come first.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SelectedFeatureProperties(color, ambient, diffuse, specular, shininess, transparency, emission, usePartProperties, suppressed, (string)featureName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetFeatureTypeName2(object feature)
        {
            // This second form of the type name query can return a more specific type string than
            // GetFeatureTypeName for the same feature.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetTypeName2();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object ToUpperText(object text)
        {
            // Upper-cases using the current culture, which has the same locale caveats as
            // ToLowerText.
            return ((string)text).ToUpper();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetRootComponent2(object configuration)
        {
            // The root component heads the assembly's component tree for this configuration, and
            // GetChildComponents reaches its children one level at a time.
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).GetRootComponent();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetChildComponents(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).GetChildren();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetComponentPath(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).GetPathName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool HashtableContainsKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal object GetHashtableValue(object table, object key)
        {
            // The Hashtable indexer returns null for a missing key, so a null result cannot tell a
            // missing key from a stored null without HashtableContainsKey.
            return ((Hashtable)table)[key];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal double ToDoubleValue(object value)
        {
            return Convert.ToDouble(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal int GetComponentSuppression(object component)
        {
            // Returns the component's suppression state as an integer code, while
            // IsComponentSuppressed below gives only a yes-or-no answer.
            return ((SolidWorks.Interop.sldworks.IComponent2)component).GetSuppression();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static internal bool IsComponentSuppressed(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).IsSuppressed();
        }
    }
}
