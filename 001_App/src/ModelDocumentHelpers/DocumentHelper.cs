/*
 * Works on an open SolidWorks model through the interop API: it finds drawing views and notes on
 * the current sheet, finds or filters notes, deletes marked note copies lying near matching notes,
 * saves and restores assembly component suppression states, and flattens the feature tree and
 * custom properties into strings. Values the API returns as plain objects are turned into typed
 * interfaces through dynamic call sites, each created on first use and cached in a nested static
 * class so later calls reuse it. The three note-walking methods first copy two values from the
 * current sheet's property array into static fields on NoteItem, and those fields are shared by
 * every caller. The Hashtable built by the component mapping methods, keyed by component name, has
 * the shape ApplyComponentSuppression reads back to put the recorded states in place again. Most
 * small operations go through static one-line wrappers that cast their object arguments to the
 * real type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using App.CustomProperties;
using Bootstrap2;
using DiagnosticsLogging;
using EmbeddedResources;
using ModelTools;
using SolidWorksNotes;
using StringResources;
using Telemetry;

namespace ModelDocumentHelpers
{
    internal partial class DocumentHelper
    {
        /// <summary>
        /// Filled from the string table by the constructor, like the three fields below; typed
        /// object because LookupString returns object.
        /// </summary>
        private object firstLabel;

        private object secondLabel;

        private object thirdLabel;

        private object fourthLabel;

        /// <summary>
        /// Calls InitializeModuleHost before any string lookup, then reads four string-table
        /// entries by numeric id into the label fields, once per instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DocumentHelper()
        {
            InitializeModuleHost();
            this.firstLabel = LookupString(419406);
            this.secondLabel = LookupString(419458);
            this.thirdLabel = LookupString(419510);
            this.fourthLabel = LookupString(419706);
        }

        /// <summary>
        /// Selects the sheet by name and returns a view from it: the first view if its referenced
        /// model name is non-empty, otherwise the view after it, or null when there is none. Null
        /// also comes back when the sheet's view array is null or empty, or when the drawing has no
        /// first view. model is only used for the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal View SelectViewOnSheet(ModelDoc2 model, DrawingDoc drawing, Sheet sheet)
        {
            // The selection type text comes from the string table; the boolean result of
            // SelectByID2 is not used.
            model.Extension.SelectByID2(sheet.GetName(), (string)LookupString(20568), 0d, 0d, 0d, false, 0, null, 0);
            object views = sheet.GetViews();
            // A null result ends the search before the cast to object[] below.
            if (views == null)
            {
                return null;
            }

            object[] viewArray = (object[])views;
            // An empty array also means there is no view to return.
            if (viewArray.Length == 0)
            {
                return null;
            }

            // The IsTrue and Equal sites are built once and cached in ViewCallSites; together they
            // test dynamically whether drawing.GetFirstView() == null, since GetFirstView returns
            // object.
            if (ViewCallSites.NameMatchCheck == null)
            {
                CSharpArgumentInfo[] checkArguments = new CSharpArgumentInfo[1];
                checkArguments[0] = (CSharpArgumentInfo)CreateArgumentInfo(CSharpArgumentInfoFlags.None, null);
                ViewCallSites.NameMatchCheck = CallSite<Func<CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.UnaryOperation(CSharpBinderFlags.None, System.Linq.Expressions.ExpressionType.IsTrue, typeof(DocumentHelper), checkArguments));
            }

            if (ViewCallSites.NameMatchCompare == null)
            {
                CSharpArgumentInfo[] compareArguments = new CSharpArgumentInfo[2];
                compareArguments[0] = (CSharpArgumentInfo)CreateArgumentInfo(CSharpArgumentInfoFlags.None, null);
                compareArguments[1] = (CSharpArgumentInfo)CreateArgumentInfo(CSharpArgumentInfoFlags.Constant, null);
                ViewCallSites.NameMatchCompare = CallSite<Func<CallSite, object, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation(CSharpBinderFlags.None, System.Linq.Expressions.ExpressionType.Equal, typeof(DocumentHelper), compareArguments));
            }

            // A true result means the drawing has no first view, so there is nothing to return.
            if (ViewCallSites.NameMatchCheck.Target.Invoke(ViewCallSites.NameMatchCheck, ViewCallSites.NameMatchCompare.Target.Invoke(ViewCallSites.NameMatchCompare, drawing.GetFirstView(), null)))
            {
                return null;
            }

            // The sheet is activated by name before the first view is converted and returned
            // below.
            drawing.ActivateSheet(sheet.GetName());
            if (ViewCallSites.ConvertFirstView == null)
            {
                ViewCallSites.ConvertFirstView = CallSite<Func<CallSite, object, View>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(View), typeof(DocumentHelper)));
            }

            // Explicit dynamic conversion of the returned object to View; GetFirstView is called
            // again here rather than reusing the result tested above.
            View view = ViewCallSites.ConvertFirstView.Target.Invoke(ViewCallSites.ConvertFirstView, drawing.GetFirstView());
            // A view that names a referenced model is the answer. Example: the first view
            // references a part, so it is returned; it references nothing, so the method goes on
            // to its successor.
            if (!StringEquals(view.GetReferencedModelName(), ""))
            {
                return view;
            }

            // The NotEqual and IsTrue sites test dynamically whether GetNextView() != null; when
            // there is no next view, null is returned.
            if (ViewCallSites.UnaryNotCheck == null)
            {
                CSharpArgumentInfo[] notArguments = new CSharpArgumentInfo[1];
                notArguments[0] = (CSharpArgumentInfo)CreateArgumentInfo(CSharpArgumentInfoFlags.None, null);
                ViewCallSites.UnaryNotCheck = CallSite<Func<CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.UnaryOperation(CSharpBinderFlags.None, System.Linq.Expressions.ExpressionType.IsTrue, typeof(DocumentHelper), notArguments));
            }

            if (ViewCallSites.BinaryEqualCompare == null)
            {
                CSharpArgumentInfo[] equalArguments = new CSharpArgumentInfo[2];
                equalArguments[0] = (CSharpArgumentInfo)CreateArgumentInfo(CSharpArgumentInfoFlags.None, null);
                equalArguments[1] = (CSharpArgumentInfo)CreateArgumentInfo(CSharpArgumentInfoFlags.Constant, null);
                ViewCallSites.BinaryEqualCompare = CallSite<Func<CallSite, object, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation(CSharpBinderFlags.None, System.Linq.Expressions.ExpressionType.NotEqual, typeof(DocumentHelper), equalArguments));
            }

            if (!ViewCallSites.UnaryNotCheck.Target.Invoke(ViewCallSites.UnaryNotCheck, ViewCallSites.BinaryEqualCompare.Target.Invoke(ViewCallSites.BinaryEqualCompare, view.GetNextView(), null)))
            {
                return null;
            }

            // The successor is returned without checking its own referenced model name.
            if (ViewCallSites.ConvertNextView == null)
            {
                ViewCallSites.ConvertNextView = CallSite<Func<CallSite, object, View>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(View), typeof(DocumentHelper)));
            }

            view = ViewCallSites.ConvertNextView.Target.Invoke(ViewCallSites.ConvertNextView, view.GetNextView());
            return view;
        }

        /// <summary>
        /// Returns the first note in the first view of the current sheet whose LinkedText or Text
        /// equals text under ==, which is ordinal and case-sensitive, or null when none matches.
        /// Notes whose text is empty are skipped without building a NoteItem. When editTemplate is
        /// true, the drawing is switched to template editing for the walk and back to sheet editing
        /// after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NoteItem FindNoteByText(ModelDoc2 model, DrawingDoc drawing, bool editTemplate, string text)
        {
            NoteItem result = null;
            if (NoteCallSites.ConvertCurrentSheet == null)
            {
                NoteCallSites.ConvertCurrentSheet = CallSite<Func<CallSite, object, Sheet>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Sheet), typeof(DocumentHelper)));
            }

            // GetCurrentSheet returns object; the cached call site converts it to Sheet.
            Sheet sheet = NoteCallSites.ConvertCurrentSheet.Target.Invoke(NoteCallSites.ConvertCurrentSheet, drawing.GetCurrentSheet());
            // Elements 5 and 6 of the sheet's property array go into static NoteItem fields shared
            // by all callers. With no current sheet the values from the last call stay in place.
            // The array must hold at least seven values or indexing throws.
            if (sheet != null)
            {
                object properties = sheet.GetProperties();
                double[] values = (double[])properties;
                NoteItem.baseTolerance = values[5];
                NoteItem.zeroOffset = values[6];
            }

            // Template editing is entered before the note walk and left again after the loop.
            if (editTemplate)
            {
                EditDrawingTemplate(drawing);
            }

            if (NoteCallSites.ConvertFirstView == null)
            {
                NoteCallSites.ConvertFirstView = CallSite<Func<CallSite, object, View>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(View), typeof(DocumentHelper)));
            }

            // Only notes hanging off the first view are visited; GetNext walks the chain until it
            // returns null.
            View view = NoteCallSites.ConvertFirstView.Target.Invoke(NoteCallSites.ConvertFirstView, drawing.GetFirstView());
            if (NoteCallSites.ConvertFirstNote == null)
            {
                NoteCallSites.ConvertFirstNote = CallSite<Func<CallSite, object, Note>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
            }

            Note note = NoteCallSites.ConvertFirstNote.Target.Invoke(NoteCallSites.ConvertFirstNote, view.GetFirstNote());
            while (note != null)
            {
                // GetText is turned into a string with ToString, so a null text throws here; empty
                // strings are skipped.
                string noteText = note.GetText().ToString();
                if (GetStringLength(noteText) > 0)
                {
                    NoteItem item = new NoteItem(note);
                    // A match on either field ends the loop at once, so with duplicate texts the
                    // earliest note in the chain wins.
                    if (StringEquals(item.LinkedText, text) || StringEquals(item.Text, text))
                    {
                        result = item;
                        break;
                    }
                }

                if (NoteCallSites.ConvertNextNote == null)
                {
                    NoteCallSites.ConvertNextNote = CallSite<Func<CallSite, object, Note>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
                }

                // The next-note site is created once inside the loop; later iterations reuse it.
                note = NoteCallSites.ConvertNextNote.Target.Invoke(NoteCallSites.ConvertNextNote, note.GetNext());
            }

            // The match leaves the loop with break rather than return, so this switch back to
            // sheet editing runs whether or not a note was found.
            if (editTemplate)
            {
                EditDrawingSheet(drawing);
            }

            return result;
        }

        /// <summary>
        /// Builds a NoteItem for each non-empty note in the first view of the current sheet and
        /// keeps those that pass every enabled filter: notesOnly keeps note annotations,
        /// visibleOnly keeps visible notes, skipExcluded drops excluded ones. With all three flags
        /// false, every non-empty note is kept. The list follows the note chain's order and is
        /// empty, not null, when nothing qualifies. Template editing wraps the walk as in
        /// FindNoteByText, here through direct calls on the drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<NoteItem> CollectFilteredNotes(ModelDoc2 model, DrawingDoc drawing, bool editTemplate, bool notesOnly, bool visibleOnly, bool skipExcluded)
        {
            if (NoteCollectCallSites.ConvertCurrentSheet == null)
            {
                NoteCollectCallSites.ConvertCurrentSheet = CallSite<Func<CallSite, object, Sheet>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Sheet), typeof(DocumentHelper)));
            }

            Sheet sheet = NoteCollectCallSites.ConvertCurrentSheet.Target.Invoke(NoteCollectCallSites.ConvertCurrentSheet, drawing.GetCurrentSheet());
            if (sheet != null)
            {
                // Same shared static update as in FindNoteByText: the last sheet read sets the
                // NoteItem fields for everyone.
                object properties = sheet.GetProperties();
                double[] values = (double[])properties;
                NoteItem.baseTolerance = values[5];
                NoteItem.zeroOffset = values[6];
            }

            if (editTemplate)
            {
                drawing.EditTemplate();
            }

            List<NoteItem> notes = new List<NoteItem>();
            if (NoteCollectCallSites.ConvertFirstView == null)
            {
                NoteCollectCallSites.ConvertFirstView = CallSite<Func<CallSite, object, View>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(View), typeof(DocumentHelper)));
            }

            View view = NoteCollectCallSites.ConvertFirstView.Target.Invoke(NoteCollectCallSites.ConvertFirstView, drawing.GetFirstView());
            if (NoteCollectCallSites.ConvertFirstNote == null)
            {
                NoteCollectCallSites.ConvertFirstNote = CallSite<Func<CallSite, object, Note>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
            }

            // As in the other walkers, only the first view's note chain is read.
            Note note = NoteCollectCallSites.ConvertFirstNote.Target.Invoke(NoteCollectCallSites.ConvertFirstNote, view.GetFirstNote());
            while (note != null)
            {
                string noteText = note.GetText().ToString();
                // Length is read directly; empty notes are skipped as in FindNoteByText.
                if (noteText.Length > 0)
                {
                    NoteItem item = new NoteItem(note);
                    // Each filter can only clear the flag, never set it back, so the checks
                    // combine as a logical AND. Example: notesOnly and visibleOnly set, a note
                    // annotation that is hidden ends with include false and is left out.
                    bool include = true;
                    if (notesOnly && !item.IsNoteAnnotation)
                    {
                        include = false;
                    }

                    if (visibleOnly && !item.IsVisible)
                    {
                        include = false;
                    }

                    if (skipExcluded && item.IsExcluded)
                    {
                        include = false;
                    }

                    if (include)
                    {
                        notes.Add(item);
                    }
                }

                if (NoteCollectCallSites.ConvertNextNote == null)
                {
                    NoteCollectCallSites.ConvertNextNote = CallSite<Func<CallSite, object, Note>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
                }

                note = NoteCollectCallSites.ConvertNextNote.Target.Invoke(NoteCollectCallSites.ConvertNextNote, note.GetNext());
            }

            if (editTemplate)
            {
                drawing.EditSheet();
            }

            return notes;
        }

        /// <summary>
        /// Finds notes in the first view whose text ends with a marker string from the string table
        /// and treats them as copies: strips the marker, moves each copy onto the position of the
        /// drawingNotes entry with the same linked text, then deletes copies lying within 0.03 of a
        /// visible unmarked note with the same Text. Returns how many copies were not deleted. A
        /// null or empty drawingNotes gives 0 at once, before the drawing is read. record is not
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int RemoveOverlappingNotes(ModelDoc2 model, DrawingDoc drawing, List<NoteItem> drawingNotes, SampleRecord record)
        {
            if (drawingNotes == null || drawingNotes.Count == 0)
            {
                return 0;
            }

            if (AnnotationCallSites.ConvertCurrentSheet == null)
            {
                AnnotationCallSites.ConvertCurrentSheet = CallSite<Func<CallSite, object, Sheet>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Sheet), typeof(DocumentHelper)));
            }

            Sheet sheet = AnnotationCallSites.ConvertCurrentSheet.Target.Invoke(AnnotationCallSites.ConvertCurrentSheet, drawing.GetCurrentSheet());
            if (sheet != null)
            {
                object properties = sheet.GetProperties();
                double[] values = (double[])properties;
                // Same shared static update of the NoteItem fields as in the other note walkers.
                NoteItem.baseTolerance = values[5];
                NoteItem.zeroOffset = values[6];
            }

            // visibleNotes gathers unmarked visible notes to compare against; copiedNotes gathers
            // marked notes once their marker is stripped.
            List<NoteItem> visibleNotes = new List<NoteItem>();
            List<NoteItem> copiedNotes = new List<NoteItem>();
            if (AnnotationCallSites.ConvertFirstView == null)
            {
                AnnotationCallSites.ConvertFirstView = CallSite<Func<CallSite, object, View>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(View), typeof(DocumentHelper)));
            }

            View view = AnnotationCallSites.ConvertFirstView.Target.Invoke(AnnotationCallSites.ConvertFirstView, drawing.GetFirstView());
            if (AnnotationCallSites.ConvertFirstNote == null)
            {
                AnnotationCallSites.ConvertFirstNote = CallSite<Func<CallSite, object, Note>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
            }

            Note note = AnnotationCallSites.ConvertFirstNote.Target.Invoke(AnnotationCallSites.ConvertFirstNote, view.GetFirstNote());
            while (note != null)
            {
                string noteText = note.GetText().ToString();
                if (noteText.Length > 0)
                {
                    NoteItem item = new NoteItem(note);
                    // The marker test uses the raw text from GetText, not the NoteItem fields.
                    if (noteText.EndsWith(StringResources.StringTable.GetString(419758)))
                    {
                        // LinkedText loses exactly its last five characters, whatever the marker's
                        // length. Example: a LinkedText of 12 characters keeps its first 7. A
                        // LinkedText shorter than five characters makes Remove throw.
                        string trimmedText = ((string)item.LinkedText).Remove(((string)item.LinkedText).Length - 5);
                        item.LinkedText = trimmedText;
                        // Text is cleaned separately: when it also ends with the marker, Replace
                        // removes every occurrence of the marker in it, not only the trailing one.
                        if (((string)item.Text).EndsWith(StringResources.StringTable.GetString(419758)))
                        {
                            item.Text = ((string)item.Text).Replace(StringResources.StringTable.GetString(419758), "");
                        }
                        // The copy is recorded before the lookup, so it is still a deletion
                        // candidate when no original is found.
                        copiedNotes.Add(item);

                        // The original is looked up in the caller's list by the trimmed linked
                        // text.
                        NoteItem original = NoteItem.FindNoteByText(drawingNotes, trimmedText, false, true);
                        if (original != null)
                        {
                            // The note's own text is reset to the trimmed text before its
                            // annotation is moved.
                            note.SetText(trimmedText);
                            if (AnnotationCallSites.ConvertAnnotation == null)
                            {
                                AnnotationCallSites.ConvertAnnotation = CallSite<Func<CallSite, object, Annotation>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Annotation), typeof(DocumentHelper)));
                            }

                            Annotation annotation = AnnotationCallSites.ConvertAnnotation.Target.Invoke(AnnotationCallSites.ConvertAnnotation, note.GetAnnotation());
                            // Z is passed as 0. X and Y are copied onto item as well so
                            // GetDistance below measures from the new place. Example: a copy at
                            // (0.20, 0.10) with its original at (0.05, 0.05) now reports (0.05,
                            // 0.05).
                            annotation.SetPosition(original.X, original.Y, 0d);
                            item.X = original.X;
                            item.Y = original.Y;
                        }
                        else
                        {
                            // With no original, a message from the string table is shown and the
                            // copy keeps its position while staying in copiedNotes.
                            System.Windows.Forms.MessageBox.Show(StringResources.StringTable.GetString(419772));
                        }
                    }
                    else if (item.IsVisible)
                    {
                        visibleNotes.Add(item);
                    }
                }

                if (AnnotationCallSites.ConvertNextNote == null)
                {
                    AnnotationCallSites.ConvertNextNote = CallSite<Func<CallSite, object, Note>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
                }

                note = AnnotationCallSites.ConvertNextNote.Target.Invoke(AnnotationCallSites.ConvertNextNote, note.GetNext());
            }

            // remaining starts at the number of copies and drops by one for each copy whose
            // selection for deletion succeeds. Example: 3 copies, 2 selected and deleted, so 1 is
            // returned.
            int remaining = copiedNotes.Count;
            foreach (NoteItem copiedNote in copiedNotes)
            {
                // A copy is matched against visible unmarked notes by its cleaned Text; copies
                // with no match are kept.
                NoteItem match = NoteItem.FindNoteByText(visibleNotes, copiedNote.Text, false, true);
                if (match != null)
                {
                    double distance = NoteItem.GetDistance(match, copiedNote);
                    // The test includes equality, so a distance of exactly 0.03, in whatever units
                    // GetDistance returns, still leads to deletion.
                    if (distance <= 0.03)
                    {
                        // The selection is cleared first so the delete acts on this copy's
                        // selection; the selection name joins the note's Name, a separator string
                        // and the sheet name, and the type text comes from the string table.
                        model.ClearSelection2(true);
                        bool selected = model.Extension.SelectByID2(string.Concat((string)copiedNote.Name, StringResources.StringTable.GetString(59540), sheet.GetName()), StringResources.StringTable.GetString(319918), 0d, 0d, 0d, false, 0, null, 0);
                        // EditDelete runs whatever SelectByID2 returned; the count only drops when
                        // the selection reported success.
                        model.EditDelete();
                        if (selected)
                        {
                            remaining--;
                        }
                    }
                }
            }
            return remaining;
        }

        /// <summary>
        /// Records the suppression state of each top-level component of the active configuration in
        /// a Hashtable keyed by Name2, then sets each recorded component's suppression to 2.
        /// Components in state 0 or 4 and envelope components are neither changed nor recorded.
        /// When at least 90% of the components are lightweight, mostlyLightweight is set, all
        /// lightweight components are resolved instead, and an empty table is returned. model must
        /// be an assembly, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Hashtable MapComponentSuppression(ModelDoc2 model, ref bool mostlyLightweight)
        {
            Hashtable states = new Hashtable();
            AssemblyDoc assembly = (AssemblyDoc)(object)model;
            int componentCount = assembly.GetComponentCount(false);
            int lightweightCount = GetLightWeightComponentCount2(assembly);
            // The product is a double. Example: 50 components with 45 lightweight gives 45 >=
            // 45.0, true; with 44 it is false. An assembly with 0 components also counts as mostly
            // lightweight, since 0 >= 0.
            mostlyLightweight = lightweightCount >= componentCount * 0.9;
            if (mostlyLightweight)
            {
                assembly.ResolveAllLightWeightComponents(false);
                return states;
            }

            if (ConfigurationCallSites.ConvertActiveConfiguration == null)
            {
                ConfigurationCallSites.ConvertActiveConfiguration = CallSite<Func<CallSite, object, Configuration>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Configuration), typeof(DocumentHelper)));
            }

            Configuration configuration = ConfigurationCallSites.ConvertActiveConfiguration.Target.Invoke(ConfigurationCallSites.ConvertActiveConfiguration, model.GetActiveConfiguration());
            // Only the root's direct children are visited; components nested in subassemblies are
            // not recursed into.
            Component2 root = configuration.GetRootComponent3(true);
            if (ConfigurationCallSites.ConvertComponentChildren == null)
            {
                ConfigurationCallSites.ConvertComponentChildren = CallSite<Func<CallSite, object, object[]>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, ToType(typeof(object[]).TypeHandle), typeof(DocumentHelper)));
            }

            // GetChildren returns object; it is converted to object[] and each element cast to
            // Component2.
            object[] children = ConfigurationCallSites.ConvertComponentChildren.Target.Invoke(ConfigurationCallSites.ConvertComponentChildren, root.GetChildren());
            for (int index = 0; index < children.Length; index++)
            {
                Component2 child = (Component2)children[index];
                int state = GetComponentSuppression(child);
                // Skipped components stay out of the table, so a later restore leaves them
                // untouched.
                if (state == 0 || IsEnvelopeComponent(child) || state == 4)
                {
                    continue;
                }

                // The state is stored before it is changed; Hashtable.Add throws ArgumentException
                // if two children share a Name2.
                AddToHashtable(states, child.Name2, state);
                // SetSuppression2 returns the resulting code; anything other than 2 is reported
                // with the root's name, a string-table text and the code, while the old state
                // stays recorded in the table.
                int result = child.SetSuppression2(2);
                if (result != 2)
                {
                    ShowMessage(ConcatThree(root.Name2, LookupString(419854), result.ToString()));
                }
            }

            return states;
        }

        /// <summary>
        /// Follows the same steps as MapComponentSuppression with its own cached sites in
        /// ComponentCallSites, giving the same table and flag for the same assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Hashtable MapComponentSuppressionByState(ModelDoc2 model, ref bool mostlyLightweight)
        {
            Hashtable states = new Hashtable();
            AssemblyDoc assembly = (AssemblyDoc)(object)model;
            int componentCount = assembly.GetComponentCount(false);
            int lightweightCount = GetLightWeightComponentCount2(assembly);
            // Same 90% lightweight test as in MapComponentSuppression, with the same early return
            // of an empty table.
            mostlyLightweight = lightweightCount >= componentCount * 0.9;
            if (mostlyLightweight)
            {
                assembly.ResolveAllLightWeightComponents(false);
                return states;
            }

            if (ComponentCallSites.ConvertActiveConfiguration == null)
            {
                ComponentCallSites.ConvertActiveConfiguration = CallSite<Func<CallSite, object, Configuration>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Configuration), typeof(DocumentHelper)));
            }

            Configuration configuration = ComponentCallSites.ConvertActiveConfiguration.Target.Invoke(ComponentCallSites.ConvertActiveConfiguration, model.GetActiveConfiguration());
            Component2 root = configuration.GetRootComponent3(true);
            if (ComponentCallSites.ConvertChildArray == null)
            {
                ComponentCallSites.ConvertChildArray = CallSite<Func<CallSite, object, object[]>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, ToType(typeof(object[]).TypeHandle), typeof(DocumentHelper)));
            }

            object[] children = ComponentCallSites.ConvertChildArray.Target.Invoke(ComponentCallSites.ConvertChildArray, root.GetChildren());
            for (int index = 0; index < children.Length; index++)
            {
                Component2 child = (Component2)children[index];
                int state = GetComponentSuppression(child);
                if (state == 0 || IsEnvelopeComponent(child) || state == 4)
                {
                    continue;
                }

                AddToHashtable(states, child.Name2, state);
                int result = child.SetSuppression2(2);
                if (result != 2)
                {
                    ShowMessage(ConcatThree(root.Name2, LookupString(419854), result.ToString()));
                }
            }

            return states;
        }

        /// <summary>
        /// Puts back suppression states from a table built by the mapping methods: for each key it
        /// finds the component by name through AssemblyInspector and calls SetSuppression2 with the
        /// stored value. Keys whose component cannot be found are skipped. When resolvedOnly is
        /// true the table is not read; the only call made asks whether all lightweight components
        /// are resolved, and its answer is discarded. Any exception is logged with a string-table
        /// prefix and its message instead of being thrown, so components set before a failure keep
        /// their restored state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyComponentSuppression(ModelDoc2 model, Hashtable states, bool resolvedOnly)
        {
            Component2 component = null;
            AssemblyInspector inspector = new AssemblyInspector();
            try
            {
                AssemblyDoc assembly = (AssemblyDoc)(object)model;
                if (resolvedOnly)
                {
                    AreAllLightweightResolved(assembly);
                }
                else
                {
                    // The Keys collection is walked by hand; the finally block disposes the
                    // enumerator when it implements IDisposable, as foreach would.
                    IEnumerator enumerator = (IEnumerator)GetEnumeratorOf(GetHashtableKeys(states));
                    try
                    {
                        while (MoveNextEnumerator(enumerator))
                        {
                            object key = GetEnumeratorCurrent(enumerator);
                            // The key is turned into text with ToString before the search, which
                            // starts from a null parent.
                            component = (Component2)FindComponentByName(inspector, assembly, null, key.ToString(), false);
                            if (component == null)
                            {
                                continue;
                            }

                            // The stored value is unboxed to int; the mapping methods store int
                            // codes, so the cast holds for their tables.
                            component.SetSuppression2((int)GetHashtableValue(states, key));
                        }
                    }
                    finally
                    {
                        IDisposable disposable = enumerator as IDisposable;
                        if (disposable != null)
                        {
                            DisposeObject(disposable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ReportError(ConcatTwo(LookupString(419914), GetExceptionMessage(ex)));
            }
        }

        /// <summary>
        /// Inserts a note carrying item's LinkedText into the model, unlocks its position, sets its
        /// angle to 0, sets its leader with the given arguments and places it at (x, y) with Z 0.
        /// Every path that finishes returns true; errors come out as exceptions rather than false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool InsertPositionedNote(ModelDoc2 model, double x, double y, NoteItem item)
        {
            if (LeaderCallSites.ConvertFirstNote == null)
            {
                LeaderCallSites.ConvertFirstNote = CallSite<Func<CallSite, object, Note>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Note), typeof(DocumentHelper)));
            }

            Note note = LeaderCallSites.ConvertFirstNote.Target.Invoke(LeaderCallSites.ConvertFirstNote, model.InsertNote((string)item.LinkedText));
            // LockPosition is cleared before SetPosition is called on the annotation below.
            note.LockPosition = false;
            note.Angle = 0d;
            if (LeaderCallSites.ConvertAnnotation == null)
            {
                LeaderCallSites.ConvertAnnotation = CallSite<Func<CallSite, object, Annotation>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Annotation), typeof(DocumentHelper)));
            }

            Annotation annotation = LeaderCallSites.ConvertAnnotation.Target.Invoke(LeaderCallSites.ConvertAnnotation, note.GetAnnotation());
            annotation.SetLeader3(0, 0, true, false, false, false);
            annotation.SetPosition(x, y, 0d);
            return true;
        }

        /// <summary>
        /// Flattens the feature tree into one string, depth first: each feature name is followed by
        /// a separator from the string table and then by the names of its sub-features,
        /// recursively. Example: features A (with sub-feature a1) and B give A, sep, a1, sep, B,
        /// sep. A null model gives null; a model with no features gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildFeaturePath(ModelDoc2 model)
        {
            if (model == null)
            {
                return null;
            }

            string path = "";
            if (FeatureTreeCallSites.ConvertFirstFeature == null)
            {
                FeatureTreeCallSites.ConvertFirstFeature = CallSite<Func<CallSite, object, Feature>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Feature), typeof(DocumentHelper)));
            }

            // FirstFeature returns object; the cached site converts it to Feature for the loop.
            Feature feature = FeatureTreeCallSites.ConvertFirstFeature.Target.Invoke(FeatureTreeCallSites.ConvertFirstFeature, model.FirstFeature());
            while (feature != null)
            {
                path = (string)ConcatThree(path, feature.Name, LookupString(9686));
                // Sub-features are appended right after their parent and before the next sibling,
                // which gives the depth-first order.
                if (feature.GetFirstSubFeature() != null)
                {
                    path = (string)ConcatTwo(path, BuildSubFeaturePath(feature));
                }

                if (FeatureTreeCallSites.ConvertNextFeature == null)
                {
                    FeatureTreeCallSites.ConvertNextFeature = CallSite<Func<CallSite, object, Feature>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Feature), typeof(DocumentHelper)));
                }

                feature = FeatureTreeCallSites.ConvertNextFeature.Target.Invoke(FeatureTreeCallSites.ConvertNextFeature, feature.GetNextFeature());
            }

            return path;
        }

        /// <summary>
        /// Builds the same name-plus-separator sequence for the sub-features of parent, recursing
        /// into each one that has sub-features of its own; a null parent gives an empty string. The
        /// recursion depth follows the nesting of the feature tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildSubFeaturePath(Feature parent)
        {
            if (parent == null)
            {
                return "";
            }

            string path = "";
            if (SubFeatureCallSites.ConvertFirstSubFeature == null)
            {
                SubFeatureCallSites.ConvertFirstSubFeature = CallSite<Func<CallSite, object, Feature>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Feature), typeof(DocumentHelper)));
            }

            // Walks parent's sub-features from the first one through GetNextSubFeature until null.
            Feature feature = SubFeatureCallSites.ConvertFirstSubFeature.Target.Invoke(SubFeatureCallSites.ConvertFirstSubFeature, parent.GetFirstSubFeature());
            while (feature != null)
            {
                path = (string)ConcatThree(path, feature.Name, LookupString(9686));
                if (feature.GetFirstSubFeature() != null)
                {
                    // Calls itself for nested sub-features, so the result holds every descendant,
                    // not only direct children.
                    path = (string)ConcatTwo(path, BuildSubFeaturePath(feature));
                }

                if (SubFeatureCallSites.ConvertNextSubFeature == null)
                {
                    SubFeatureCallSites.ConvertNextSubFeature = CallSite<Func<CallSite, object, Feature>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, typeof(Feature), typeof(DocumentHelper)));
                }

                feature = SubFeatureCallSites.ConvertNextSubFeature.Target.Invoke(SubFeatureCallSites.ConvertNextSubFeature, feature.GetNextSubFeature());
            }

            return path;
        }

        /// <summary>
        /// Reads the custom properties of a configuration and joins them into one string in sorted
        /// name order, each entry being prefix, name, middle text, value, suffix, with the three
        /// fixed texts from the string table. A null or empty names array gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReadCustomPropertyValues(ModelDoc2 model, string configurationName)
        {
            // Runs before the property manager is fetched; whatever the resolver leaves in
            // configurationName is the name used below.
            CustomPropertyReader.ResolveConfigurationName(model, ref configurationName);
            CustomPropertyManager manager = model.Extension.get_CustomPropertyManager(configurationName);
            if (ComponentNameCallSites.ConvertStringArray == null)
            {
                ComponentNameCallSites.ConvertStringArray = CallSite<Func<CallSite, object, string[]>>.Create((CallSiteBinder)CreateConvertBinder(CSharpBinderFlags.ConvertExplicit, ToType(typeof(string[]).TypeHandle), typeof(DocumentHelper)));
            }

            // GetNames returns object; the call site converts it to string[], and the null case is
            // handled just below.
            string[] names = ComponentNameCallSites.ConvertStringArray.Target.Invoke(ComponentNameCallSites.ConvertStringArray, manager.GetNames());
            if (names == null)
            {
                return "";
            }

            if (names.Length == 0)
            {
                return "";
            }

            ArrayList sortedNames = new ArrayList();
            // Names are copied into an ArrayList and sorted with the default comparer, which for
            // strings is culture-sensitive. Example: names Weight and Material come out Material
            // first, then Weight.
            AddRangeToList(sortedNames, names);
            SortArrayList(sortedNames);
            string result = "";
            int index = 0;
            while (index < GetArrayListCount(sortedNames))
            {
                string name = GetArrayListItem(sortedNames, index).ToString();
                string rawValue = "";
                string value = "";
                // Only the resolved value is used afterwards; it is passed through
                // ConvertPropertyValue, which calls CustomPropertyReader.TrimConfigurationSuffix.
                CustomPropertyReader.TryGetProperty(name, manager, ref rawValue, ref value);
                value = (string)ConvertPropertyValue(value);
                // Each pass rebuilds result from six parts, so it grows by one entry per property.
                // Example with a=1 and b=2: P a M 1 S P b M 2 S, where P, M and S are the three
                // looked-up texts.
                string[] parts = new string[6];
                parts[0] = result;
                parts[1] = (string)LookupString(9662);
                parts[2] = name;
                parts[3] = (string)LookupString(20218);
                parts[4] = value;
                parts[5] = (string)LookupString(9668);
                result = (string)ConcatStringArray(parts);
                index++;
            }

            return result;
        }

        /// <summary>
        /// Runs once before the first use of DocumentHelper's statics and makes sure the embedded
        /// resource loader is initialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentHelper()
        {
            InitializeStaticCallSites();
        }

        /// <summary>
        /// Calls Loader2.DoNothing; the constructor calls this before its first string lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeModuleHost()
        {
            Loader2.DoNothing();
        }

        /// <summary>
        /// Every string-table lookup by numeric id in this class goes through here; the result is
        /// typed object, so callers cast it to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Wraps Type.GetTypeFromHandle; used for the array types given to the conversion binders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ToType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Creates argument info for the dynamic binders; a null name is passed on as a null
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateArgumentInfo(CSharpArgumentInfoFlags flags, object name)
        {
            return CSharpArgumentInfo.Create(flags, (string)name);
        }

        /// <summary>
        /// Builds a conversion binder for the call sites; ConvertExplicit makes the conversion
        /// behave like a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateConvertBinder(CSharpBinderFlags flags, Type targetType, Type contextType)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, targetType, contextType);
        }

        /// <summary>
        /// Casts both sides to string and compares with ==, which is ordinal and case-sensitive:
        /// two nulls are equal, null and an empty string are not, and a non-string argument throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// FindNoteByText pairs this with EditDrawingSheet around its note walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditDrawingTemplate(object drawing)
        {
            ((IDrawingDoc)drawing).EditTemplate();
        }

        /// <summary>
        /// Length is read directly, so null text throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditDrawingSheet(object drawing)
        {
            ((IDrawingDoc)drawing).EditSheet();
        }

        /// <summary>
        /// Gives the lightweight count that the mapping methods compare against 90% of all
        /// components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLightWeightComponentCount2(object assembly)
        {
            return ((IAssemblyDoc)assembly).GetLightWeightComponentCount();
        }

        /// <summary>
        /// Returns the suppression code as a plain int, which the mapping methods compare with 0
        /// and 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComponentSuppression(object component)
        {
            return ((IComponent2)component).GetSuppression();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnvelopeComponent(object component)
        {
            return ((IComponent2)component).IsEnvelope();
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate key instead of overwriting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToHashtable(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        /// <summary>
        /// string.Concat treats null parts as empty strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Shows a modal message box and blocks until it is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        /// <summary>
        /// ApplyComponentSuppression calls this in its resolvedOnly branch and discards the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreAllLightweightResolved(object assembly)
        {
            return ((IAssemblyDoc)assembly).LightweightAllResolved();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableKeys(object table)
        {
            return ((Hashtable)table).Keys;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Casts each argument to its real type before calling AssemblyInspector.FindComponent; a
        /// null parent stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindComponentByName(object inspector, object assembly, object parent, object name, bool flag)
        {
            return ((AssemblyInspector)inspector).FindComponent((AssemblyDoc)assembly, (Component2)parent, (string)name, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHashtableValue(object table, object key)
        {
            return ((Hashtable)table)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Errors are written through DiagnosticLogger rather than shown to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportError(object message)
        {
            DiagnosticLogger.LogError(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetChildFeatureCount(object feature)
        {
            return ((IFeature)feature).IGetChildCount();
        }

        /// <summary>
        /// Copies the names into the list in their original order, ready for sorting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRangeToList(object list, object items)
        {
            ((ArrayList)list).AddRange((ICollection)items);
        }

        /// <summary>
        /// Sorts with the default comparer; the elements must be mutually comparable, which holds
        /// for the strings passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortArrayList(object list)
        {
            ((ArrayList)list).Sort();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrayListItem(object list, int index)
        {
            return ((ArrayList)list)[index];
        }

        /// <summary>
        /// Hands the value to CustomPropertyReader.TrimConfigurationSuffix and returns its result
        /// as it comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertPropertyValue(object value)
        {
            return CustomPropertyReader.TrimConfigurationSuffix(value);
        }

        /// <summary>
        /// Concatenates the whole array; null entries count as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayListCount(object list)
        {
            return ((ArrayList)list).Count;
        }

        /// <summary>
        /// Called from the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticCallSites()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }

        /// <summary>
        /// Cache of the dynamic sites used by SelectViewOnSheet; each field starts null, is created
        /// on first use and reused afterwards. Its static constructor, like that of every nested
        /// cache here, ensures the embedded resource loader is initialized.
        /// </summary>
        private static class ViewCallSites
        {
            public static CallSite<Func<CallSite, object, bool>> NameMatchCheck;

            public static CallSite<Func<CallSite, object, object, object>> NameMatchCompare;

            public static CallSite<Func<CallSite, object, View>> ConvertFirstView;

            public static CallSite<Func<CallSite, object, bool>> UnaryNotCheck;

            public static CallSite<Func<CallSite, object, object, object>> BinaryEqualCompare;

            public static CallSite<Func<CallSite, object, View>> ConvertNextView;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ViewCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for FindNoteByText, kept apart from the other note walkers so each method fills
        /// only its own fields.
        /// </summary>
        private static class NoteCallSites
        {
            public static CallSite<Func<CallSite, object, Sheet>> ConvertCurrentSheet;

            public static CallSite<Func<CallSite, object, View>> ConvertFirstView;

            public static CallSite<Func<CallSite, object, Note>> ConvertFirstNote;

            public static CallSite<Func<CallSite, object, Note>> ConvertNextNote;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static NoteCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for CollectFilteredNotes; these are built with Binder.Convert directly rather than
        /// the CreateConvertBinder wrapper, which calls the same method.
        /// </summary>
        private static class NoteCollectCallSites
        {
            public static CallSite<Func<CallSite, object, Sheet>> ConvertCurrentSheet;

            public static CallSite<Func<CallSite, object, View>> ConvertFirstView;

            public static CallSite<Func<CallSite, object, Note>> ConvertFirstNote;

            public static CallSite<Func<CallSite, object, Note>> ConvertNextNote;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static NoteCollectCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Holds sheet, view and note conversion sites of the same shape as NoteCallSites, with the
        /// same static initialization.
        /// </summary>
        private static class SheetCallSites
        {
            public static CallSite<Func<CallSite, object, Sheet>> ConvertCurrentSheet;

            public static CallSite<Func<CallSite, object, View>> ConvertFirstView;

            public static CallSite<Func<CallSite, object, Note>> ConvertFirstNote;

            public static CallSite<Func<CallSite, object, Note>> ConvertNextNote;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SheetCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for RemoveOverlappingNotes, including the Note-to-Annotation conversion used when
        /// a copy is moved.
        /// </summary>
        private static class AnnotationCallSites
        {
            public static CallSite<Func<CallSite, object, Sheet>> ConvertCurrentSheet;

            public static CallSite<Func<CallSite, object, View>> ConvertFirstView;

            public static CallSite<Func<CallSite, object, Note>> ConvertFirstNote;

            public static CallSite<Func<CallSite, object, Annotation>> ConvertAnnotation;

            public static CallSite<Func<CallSite, object, Note>> ConvertNextNote;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static AnnotationCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for MapComponentSuppression: the active configuration and the root's child array.
        /// </summary>
        private static class ConfigurationCallSites
        {
            public static CallSite<Func<CallSite, object, Configuration>> ConvertActiveConfiguration;

            public static CallSite<Func<CallSite, object, object[]>> ConvertComponentChildren;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ConfigurationCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for MapComponentSuppressionByState, separate from ConfigurationCallSites though
        /// the conversions are the same.
        /// </summary>
        private static class ComponentCallSites
        {
            public static CallSite<Func<CallSite, object, Configuration>> ConvertActiveConfiguration;

            public static CallSite<Func<CallSite, object, object[]>> ConvertChildArray;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComponentCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Four Feature conversion sites with the same static initialization as the other caches.
        /// </summary>
        private static class FeatureCallSites
        {
            public static CallSite<Func<CallSite, object, Feature>> ConvertFeatureSite;

            public static CallSite<Func<CallSite, object, Feature>> ConvertNextFeatureSite;

            public static CallSite<Func<CallSite, object, Feature>> ConvertSubFeatureSite;

            public static CallSite<Func<CallSite, object, Feature>> ConvertChildFeatureSite;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static FeatureCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for InsertPositionedNote: the inserted note and its annotation.
        /// </summary>
        private static class LeaderCallSites
        {
            public static CallSite<Func<CallSite, object, Note>> ConvertFirstNote;

            public static CallSite<Func<CallSite, object, Annotation>> ConvertAnnotation;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static LeaderCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for the top-level loop in BuildFeaturePath.
        /// </summary>
        private static class FeatureTreeCallSites
        {
            public static CallSite<Func<CallSite, object, Feature>> ConvertFirstFeature;

            public static CallSite<Func<CallSite, object, Feature>> ConvertNextFeature;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static FeatureTreeCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Sites for BuildSubFeaturePath; being static, they are shared by every level of its
        /// recursion, and each level after the first finds them already created.
        /// </summary>
        private static class SubFeatureCallSites
        {
            public static CallSite<Func<CallSite, object, Feature>> ConvertFirstSubFeature;

            public static CallSite<Func<CallSite, object, Feature>> ConvertNextSubFeature;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SubFeatureCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }

        /// <summary>
        /// Holds the string[] conversion used by ReadCustomPropertyValues for the property names.
        /// </summary>
        private static class ComponentNameCallSites
        {
            public static CallSite<Func<CallSite, object, string[]>> ConvertStringArray;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComponentNameCallSites()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                EmbeddedResourceLoader.EnsureInitialized();
            }
        }
    }
}
