/*
 * Works on the notes, views and components of open SolidWorks documents through the COM interop
 * API, and formats feature and custom-property names into text. Three note methods walk the notes
 * of the drawing's first view. Each first copies two values from the current sheet's properties
 * into static NoteAnnotation fields, so these are set before any NoteAnnotation is built in that
 * call. Two methods record component suppression states while resolving the components, and
 * ApplyComponentSuppression takes that table and flag back to restore them. The returned Hashtable
 * and the ref flag are the only state passed between those calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Collections;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xceed.Words.NET;
using Xceed.Document.NET;
using Microsoft.Office.Interop.Excel;
using Drawing.Annotations;

namespace SheetNoteTools {
    internal class DrawingNoteProcessor {
        private object firstResourceText;
        private object secondResourceText;
        private object thirdResourceText;
        private object fourthResourceText;

        /// <summary>
        /// Runs the shared initializer once, before the first instance is built or any static
        /// member is used.
        /// </summary>
        static DrawingNoteProcessor() {
            RunStaticInitializer();
        }

        internal static void RunStaticInitializer() {
            Startup5.StaticInitializer.Initialize();
        }

        /// <summary>
        /// Loads four resource strings when each instance is built.
        /// </summary>
        internal DrawingNoteProcessor() {
            firstResourceText = Resources.ResourceLookup.GetString(315026);
            secondResourceText = Resources.ResourceLookup.GetString(315078);
            thirdResourceText = Resources.ResourceLookup.GetString(315130);
            fourthResourceText = Resources.ResourceLookup.GetString(315326);
        }

        /// <summary>
        /// Selects the sheet, then activates it by name before reading views from the drawing.
        /// Returns null when the sheet has no views or the drawing has no first view. Otherwise it
        /// returns the first view if that view names a referenced model, else the view after it,
        /// else null.
        /// </summary>
        internal SolidWorks.Interop.sldworks.View FindFirstUnlinkedView(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.DrawingDoc drawing, SolidWorks.Interop.sldworks.Sheet sheet) {
            model.Extension.SelectByID2(sheet.GetName(), Resources.ResourceLookup.GetString(146974), 0d, 0d, 0d, false, 0, null, 0);
            object views = sheet.GetViews();
            if (views == null)
            return null;
            object[] viewArray = (object[])views;
            if (viewArray.Length == 0)
            return null;
            if (drawing.GetFirstView() == null)
            return null;
            drawing.ActivateSheet(sheet.GetName());
            SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)drawing.GetFirstView();
            if (view.GetReferencedModelName() != "")
            return view;
            if (view.GetNextView() != null) {
                view = (SolidWorks.Interop.sldworks.View)view.GetNextView();
                return view;
            }
            return null;
        }

        /// <summary>
        /// Returns the first note on the first view whose linked text or displayed text equals
        /// searchText exactly. Returns null when none matches. When editTemplate is true, the
        /// template is searched instead of the sheet, and sheet editing is switched back on before
        /// returning.
        /// </summary>
        internal NoteAnnotation FindMatchingNote(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.DrawingDoc drawing, bool editTemplate, string searchText) {
            NoteAnnotation result = null;
            SolidWorks.Interop.sldworks.Sheet sheet = (SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet();
            if (sheet != null) {
                object properties = sheet.GetProperties();
                // Elements 5 and 6 of the sheet property array go into static fields that every
                // NoteAnnotation shares. They are refreshed here so that annotations built below
                // see the current sheet's values.
                double[] values = (double[])properties;
                NoteAnnotation.BaseOffset = values[5];
                NoteAnnotation.Threshold = values[6];
            }
            if (editTemplate)
            drawing.EditTemplate();
            SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)drawing.GetFirstView();
            SolidWorks.Interop.sldworks.Note note = (SolidWorks.Interop.sldworks.Note)view.GetFirstNote();
            while (note != null) {
                string noteText = note.GetText().ToString();
                // Notes with empty text are skipped entirely, so an empty searchText can never
                // match.
                if (noteText.Length > 0) {
                    NoteAnnotation annotation = new NoteAnnotation(note);
                    if ((string)annotation.linkedText == searchText || (string)annotation.text == searchText) {
                        result = annotation;
                        // Stops at the first hit, so later notes with the same text are never
                        // examined.
                        break;
                    }
                }
                note = (SolidWorks.Interop.sldworks.Note)note.GetNext();
            }
            if (editTemplate)
            drawing.EditSheet();
            return result;
        }

        /// <summary>
        /// Gathers every non-empty note on the first view into a new list. The three flags are
        /// independent filters that must all pass. For example, with ownerTablesOnly and
        /// resolvedOnly both true, a note is kept only if it is an owner table and also resolved.
        /// With every flag false, all non-empty notes are returned.
        /// </summary>
        internal System.Collections.Generic.List<NoteAnnotation> CollectNotes(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.DrawingDoc drawing, bool editTemplate, bool ownerTablesOnly, bool resolvedOnly, bool skipMarked) {
            SolidWorks.Interop.sldworks.Sheet sheet = (SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet();
            if (sheet != null) {
                object properties = sheet.GetProperties();
                double[] values = (double[])properties;
                NoteAnnotation.BaseOffset = values[5];
                NoteAnnotation.Threshold = values[6];
            }
            if (editTemplate)
            drawing.EditTemplate();
            System.Collections.Generic.List<NoteAnnotation> notes = new System.Collections.Generic.List<NoteAnnotation>();
            SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)drawing.GetFirstView();
            SolidWorks.Interop.sldworks.Note note = (SolidWorks.Interop.sldworks.Note)view.GetFirstNote();
            while (note != null) {
                string noteText = note.GetText().ToString();
                if (noteText.Length > 0) {
                    NoteAnnotation annotation = new NoteAnnotation(note);
                    bool include = true;
                    if (ownerTablesOnly) {
                        if (!annotation.isOwnerTable)
                        include = false;
                    }
                    if (resolvedOnly) {
                        if (!annotation.isResolved)
                        include = false;
                    }
                    if (skipMarked) {
                        if (annotation.IsExcluded)
                        include = false;
                    }
                    if (include)
                    notes.Add(annotation);
                }
                note = (SolidWorks.Interop.sldworks.Note)note.GetNext();
            }
            // Leaves template editing before returning, so callers are back in sheet mode.
            if (editTemplate)
            drawing.EditSheet();
            return notes;
        }

        /// <summary>
        /// Compares the notes now on the first view with storedNotes, for notes whose text ends
        /// with a marker resource string. It returns how many marked notes are still present, and
        /// returns 0 at once for a null or empty storedNotes.
        /// </summary>
        internal int ReconcileNotes(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.DrawingDoc drawing, System.Collections.Generic.List<NoteAnnotation> storedNotes, SensorReadings.SensorFrame frame) {
            if (storedNotes == null || storedNotes.Count == 0)
            return 0;
            SolidWorks.Interop.sldworks.Sheet sheet = (SolidWorks.Interop.sldworks.Sheet)drawing.GetCurrentSheet();
            if (sheet != null) {
                object properties = sheet.GetProperties();
                double[] values = (double[])properties;
                NoteAnnotation.BaseOffset = values[5];
                NoteAnnotation.Threshold = values[6];
            }
            System.Collections.Generic.List<NoteAnnotation> resolvedNotes = new System.Collections.Generic.List<NoteAnnotation>();
            System.Collections.Generic.List<NoteAnnotation> markedNotes = new System.Collections.Generic.List<NoteAnnotation>();
            SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)drawing.GetFirstView();
            SolidWorks.Interop.sldworks.Note note = (SolidWorks.Interop.sldworks.Note)view.GetFirstNote();
            // First pass: sort the notes into marked ones and unmarked resolved ones. Marked notes
            // also get their text and position restored from storedNotes.
            while (note != null) {
                string noteText = note.GetText().ToString();
                if (noteText.Length > 0) {
                    NoteAnnotation annotation = new NoteAnnotation(note);
                    if (noteText.EndsWith(Resources.ResourceLookup.GetString(315378))) {
                        // Drops the last five characters of the linked text. The shortened text is
                        // both the lookup key into storedNotes and the text written back to the
                        // note.
                        string linked = ((string)annotation.linkedText).Remove(((string)annotation.linkedText).Length - 5);
                        annotation.linkedText = linked;
                        // Removes the marker from the displayed text too, so the second pass can
                        // match it against resolved notes by plain text.
                        if (((string)annotation.text).EndsWith(Resources.ResourceLookup.GetString(315378)))
                        annotation.text = ((string)annotation.text).Replace(Resources.ResourceLookup.GetString(315378), "");
                        markedNotes.Add(annotation);
                        NoteAnnotation stored = NoteAnnotation.FindByText(storedNotes, linked, false, true);
                        // When a stored copy exists, the note gets the stored text and position,
                        // and the in-memory annotation is updated so the distance check below uses
                        // the restored coordinates. When none exists, the user is shown a message
                        // and the note keeps its current position.
                        if (stored != null) {
                            note.SetText(linked);
                            SolidWorks.Interop.sldworks.Annotation placement = (SolidWorks.Interop.sldworks.Annotation)note.GetAnnotation();
                            placement.SetPosition(stored.positionX, stored.positionY, 0d);
                            annotation.positionX = stored.positionX;
                            annotation.positionY = stored.positionY;
                        } else {
                            System.Windows.Forms.MessageBox.Show(Resources.ResourceLookup.GetString(315392));
                        }
                    } else {
                        if (annotation.isResolved) {
                            resolvedNotes.Add(annotation);
                        }
                    }
                }
                note = (SolidWorks.Interop.sldworks.Note)note.GetNext();
            }
            // Starts from every marked note and subtracts one for each that is deleted.
            int remaining = markedNotes.Count;
            // Second pass: a marked note that has a resolved twin with the same text within 0.03
            // is deleted. For example, with 3 marked notes, where 2 sit 0.01 from their twins and
            // 1 is 0.05 away, the result is 1.
            foreach (NoteAnnotation marked in markedNotes) {
                NoteAnnotation match = NoteAnnotation.FindByText(resolvedNotes, (string)marked.text, false, true);
                if (match != null) {
                    double distance = NoteAnnotation.DistanceBetween(match, marked);
                    if (distance <= 0.03) {
                        model.ClearSelection2(true);
                        // Builds the selection name from the note name, a separator resource and
                        // the sheet name. The selection is cleared first so that EditDelete
                        // removes only this note.
                        bool selected = model.Extension.SelectByID2((string)marked.noteName + Resources.ResourceLookup.GetString(59486) + sheet.GetName(), Resources.ResourceLookup.GetString(292038), 0d, 0d, 0d, false, 0, null, 0);
                        model.EditDelete();
                        // The count drops only when the selection succeeded.
                        if (selected)
                        remaining--;
                    }
                }
            }
            return remaining;
        }

        /// <summary>
        /// Treats the model as an assembly. If at least 90% of its components are lightweight, it
        /// resolves them all and returns an empty table with mostlyLightweight set to true. For
        /// example, 90 of 100 lightweight gives true, and 89 gives false. Zero components also
        /// gives true, since 0 &gt;= 0. Otherwise, each top-level child that is not suppressed, not
        /// an envelope and not fully lightweight has its state recorded under its name and is set
        /// fully resolved.
        /// </summary>
        internal System.Collections.Hashtable BuildComponentSuppressionMap(SolidWorks.Interop.sldworks.ModelDoc2 model, ref bool mostlyLightweight) {
            System.Collections.Hashtable states = new System.Collections.Hashtable();
            SolidWorks.Interop.sldworks.AssemblyDoc assembly = (SolidWorks.Interop.sldworks.AssemblyDoc)model;
            int componentCount = assembly.GetComponentCount(false);
            int lightweightCount = assembly.GetLightWeightComponentCount();
            mostlyLightweight = lightweightCount >= componentCount * 0.9;
            if (mostlyLightweight) {
                assembly.ResolveAllLightWeightComponents(false);
                return states;
            }
            SolidWorks.Interop.sldworks.Configuration configuration = (SolidWorks.Interop.sldworks.Configuration)model.GetActiveConfiguration();
            SolidWorks.Interop.sldworks.Component2 root = configuration.GetRootComponent3(true);
            object[] children = (object[])root.GetChildren();
            for (int i = 0; i < children.Length; i++) {
                SolidWorks.Interop.sldworks.Component2 component = (SolidWorks.Interop.sldworks.Component2)children[i];
                int state = component.GetSuppression();
                if (state == (int)swComponentSuppressionState_e.swComponentSuppressed)
                continue;
                if (component.IsEnvelope())
                continue;
                if (state == (int)swComponentSuppressionState_e.swComponentFullyLightweight)
                continue;
                // Hashtable.Add throws if two children share a name, which stops the loop with the
                // earlier components already resolved.
                states.Add(component.Name2, state);
                int result = component.SetSuppression2((int)swComponentSuppressionState_e.swComponentFullyResolved);
                // A failed resolve shows the root's name, a resource string and the error code,
                // and the loop moves on to the next child.
                if (result != (int)swSuppressionError_e.swSuppressionChangeOk)
                System.Windows.Forms.MessageBox.Show(root.Name2 + Resources.ResourceLookup.GetString(315474) + result.ToString());
            }
            return states;
        }

        /// <summary>
        /// Runs exactly the same steps as BuildComponentSuppressionMap and returns the same kind of
        /// table and flag.
        /// </summary>
        internal System.Collections.Hashtable BuildComponentStateMap(SolidWorks.Interop.sldworks.ModelDoc2 model, ref bool mostlyLightweight) {
            System.Collections.Hashtable states = new System.Collections.Hashtable();
            SolidWorks.Interop.sldworks.AssemblyDoc assembly = (SolidWorks.Interop.sldworks.AssemblyDoc)model;
            int componentCount = assembly.GetComponentCount(false);
            int lightweightCount = assembly.GetLightWeightComponentCount();
            mostlyLightweight = lightweightCount >= componentCount * 0.9;
            if (mostlyLightweight) {
                assembly.ResolveAllLightWeightComponents(false);
                return states;
            }
            SolidWorks.Interop.sldworks.Configuration configuration = (SolidWorks.Interop.sldworks.Configuration)model.GetActiveConfiguration();
            SolidWorks.Interop.sldworks.Component2 root = configuration.GetRootComponent3(true);
            object[] children = (object[])root.GetChildren();
            for (int i = 0; i < children.Length; i++) {
                SolidWorks.Interop.sldworks.Component2 component = (SolidWorks.Interop.sldworks.Component2)children[i];
                int state = component.GetSuppression();
                if (state == (int)swComponentSuppressionState_e.swComponentSuppressed)
                continue;
                if (component.IsEnvelope())
                continue;
                if (state == (int)swComponentSuppressionState_e.swComponentFullyLightweight)
                continue;
                states.Add(component.Name2, state);
                int result = component.SetSuppression2((int)swComponentSuppressionState_e.swComponentFullyResolved);
                if (result != (int)swSuppressionError_e.swSuppressionChangeOk)
                System.Windows.Forms.MessageBox.Show(root.Name2 + Resources.ResourceLookup.GetString(315474) + result.ToString());
            }
            return states;
        }

        /// <summary>
        /// Undoes the work of the two map builders. When they reported a mostly lightweight
        /// assembly, every resolved component is made lightweight again. Otherwise each recorded
        /// component is found by name and set back to its recorded state. Names that cannot be
        /// found are skipped, and any exception is reported through the error logger instead of
        /// being thrown to the caller.
        /// </summary>
        internal void ApplyComponentSuppression(SolidWorks.Interop.sldworks.ModelDoc2 model, System.Collections.Hashtable states, bool wasLightweight) {
            SolidWorks.Interop.sldworks.Component2 component;
            AssemblyDependencies.DependencyScanner scanner = new AssemblyDependencies.DependencyScanner();
            try {
                SolidWorks.Interop.sldworks.AssemblyDoc assembly = (SolidWorks.Interop.sldworks.AssemblyDoc)model;
                if (wasLightweight) {
                    assembly.LightweightAllResolved();
                } else {
                    foreach (object name in states.Keys) {
                        component = (SolidWorks.Interop.sldworks.Component2)scanner.FindComponentByName(assembly, null, name.ToString(), false);
                        if (component == null)
                        continue;
                        component.SetSuppression2((int)states[name]);
                    }
                }
            } catch (Exception ex) {
                ErrorReporting.ErrorLogger.Report(Resources.ResourceLookup.GetString(315534) + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a new note holding source's linked text and leaves it unlocked and unrotated.
        /// The first SetLeader3 argument is 0, and the note is placed at (x, y) on the plane z = 0.
        /// In the shown code it always returns true.
        /// </summary>
        internal bool InsertPositionedNote(SolidWorks.Interop.sldworks.ModelDoc2 model, double x, double y, NoteAnnotation source) {
            SolidWorks.Interop.sldworks.Note note = (SolidWorks.Interop.sldworks.Note)model.InsertNote((string)source.linkedText);
            note.LockPosition = false;
            note.Angle = 0d;
            SolidWorks.Interop.sldworks.Annotation annotation = (SolidWorks.Interop.sldworks.Annotation)note.GetAnnotation();
            annotation.SetLeader3(0, 0, true, false, false, false);
            annotation.SetPosition(x, y, 0d);
            return true;
        }

        /// <summary>
        /// Lists every feature name of the model, depth first, with a separator resource string
        /// after each name. A null model gives null, not an empty string.
        /// </summary>
        internal string BuildFeatureNameList(SolidWorks.Interop.sldworks.ModelDoc2 model) {
            if (model == null)
            return null;
            string names = "";
            SolidWorks.Interop.sldworks.Feature feature = (SolidWorks.Interop.sldworks.Feature)model.FirstFeature();
            while (feature != null) {
                names = names + feature.Name + Resources.ResourceLookup.GetString(4176);
                // Sub-features come right after their parent. For example, feature A with
                // sub-features B (which holds D) and C yields A, B, D, C.
                if (feature.GetFirstSubFeature() != null)
                names = names + BuildSubFeatureNames(feature);
                feature = (SolidWorks.Interop.sldworks.Feature)feature.GetNextFeature();
            }
            return names;
        }

        /// <summary>
        /// Recursive helper for BuildFeatureNameList that walks a feature's sub-features through
        /// GetNextSubFeature. A null parent gives an empty string.
        /// </summary>
        internal string BuildSubFeatureNames(SolidWorks.Interop.sldworks.Feature parent) {
            if (parent == null)
            return "";
            string names = "";
            SolidWorks.Interop.sldworks.Feature feature = (SolidWorks.Interop.sldworks.Feature)parent.GetFirstSubFeature();
            while (feature != null) {
                names = names + feature.Name + Resources.ResourceLookup.GetString(4176);
                if (feature.GetFirstSubFeature() != null)
                names = names + BuildSubFeatureNames(feature);
                feature = (SolidWorks.Interop.sldworks.Feature)feature.GetNextSubFeature();
            }
            return names;
        }

        /// <summary>
        /// Builds one string from all custom properties of the configuration that
        /// ResolveConfigurationName settles on. That call may change configurationName before the
        /// property manager is fetched. Returns an empty string when there are no property names.
        /// </summary>
        internal string ReadCustomPropertyValue(SolidWorks.Interop.sldworks.ModelDoc2 model, string configurationName) {
            App.CustomProperties.CustomPropertyReader.ResolveConfigurationName(model, ref configurationName);
            SolidWorks.Interop.sldworks.CustomPropertyManager manager = model.Extension.get_CustomPropertyManager(configurationName);
            string[] names = (string[])manager.GetNames();
            if (names == null)
            return "";
            if (names.Length == 0)
            return "";
            System.Collections.ArrayList sortedNames = new System.Collections.ArrayList();
            sortedNames.AddRange(names);
            // ArrayList.Sort uses the default comparer, so the properties appear in
            // culture-sensitive alphabetical order of name.
            sortedNames.Sort();
            string result = "";
            for (int i = 0; i < sortedNames.Count; i++) {
                string name = sortedNames[i].ToString();
                string rawValue = "";
                string value = "";
                // The raw value is read but not used in the result; only the resolved value, after
                // trimming, goes into the output.
                App.CustomProperties.CustomPropertyReader.TryGetProperty(name, manager, ref rawValue, ref value);
                value = App.CustomProperties.CustomPropertyReader.TrimConfigurationSuffix(value);
                // Each property adds a resource prefix, its name, a resource separator, its value
                // and a resource suffix. These five pieces are appended to the text built so far.
                string[] parts = new string[6];
                parts[0] = result;
                parts[1] = Resources.ResourceLookup.GetString(3960);
                parts[2] = name;
                parts[3] = Resources.ResourceLookup.GetString(4318);
                parts[4] = value;
                parts[5] = Resources.ResourceLookup.GetString(3954);
                result = string.Concat(parts);
            }
            return result;
        }
    }
}
