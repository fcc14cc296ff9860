/*
 * Builds an ordered list of file paths for an assembly tree and handles the form's file-list and
 * option events. CollectComponentNames walks the component tree from a component, or from the root
 * component of a document's active configuration. CollectDocumentNames walks a document's feature
 * tree and opens each sub-assembly as its own document. Both add a ReadString(51884) entry before
 * each assembly's path and use the shared list to skip paths already present. The handlers toggle
 * a prefix on the selected entry, open it, confirm changes to the duplicates check box and apply
 * annotation options, and several do nothing while hasPendingChanges is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : Form
    {
        /// <summary>
        /// Lists the assembly's header entry, then its leaf children, then recurses into children
        /// that have children of their own. Leaves at one level therefore directly follow their
        /// assembly before any nested group. Recursive calls pass a null document, so they always
        /// take the component branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CollectComponentNames(Component2 component, ModelDoc2 document, ref List<string> names)
        {
            string name = "";
            if (component != null)
            {
                name = (string)GetComponentPath(component);
            }
            else if (document != null)
            {
                name = (string)GetDocumentPath(document);
                Configuration configuration = (Configuration)GetActiveConfiguration(document);
                // Given only a document, the walk starts from the root component of its active
                // configuration.
                component = (Component2)GetRootComponent(configuration, true);
            }
            // An assembly already in the list is skipped whole, which also stops repeated
            // sub-assemblies from being walked again.
            if (names.Contains(name))
            {
                return;
            }
            names.Add((string)ReadString(51884));
            names.Add(name);
            if (component == null)
            {
                return;
            }
            object[] children = (object[])GetChildren(component);
            if (children == null || children.Length == 0)
            {
                return;
            }
            List<Component2> subAssemblies = new List<Component2>();
            foreach (object child in children)
            {
                // Children with their own children are held back and recursed only after every
                // leaf at this level is added.
                Component2 childComponent = (Component2)child;
                object[] grandChildren = (object[])GetChildren(childComponent);
                if (grandChildren != null && grandChildren.Length != 0)
                {
                    subAssemblies.Add(childComponent);
                    continue;
                }
                string childName = (string)GetComponentPath(childComponent);
                if (!names.Contains(childName))
                {
                    names.Add(childName);
                }
            }
            foreach (Component2 subAssembly in subAssemblies)
            {
                CollectComponentNames(subAssembly, null, ref names);
            }
        }
        /// <summary>
        /// Starts like CollectComponentNames but walks features rather than components, and opens
        /// each sub-assembly to recurse into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CollectDocumentNames(ModelDoc2 document, ref List<string> names)
        {
            if (document == null)
            {
                return;
            }
            string name = (string)GetDocumentPath(document);
            if (names.Contains(name))
            {
                return;
            }
            names.Add((string)ReadString(51884));
            names.Add(name);
            // Leaf paths are inserted at insertIndex, so they stay right after this header even
            // when a sub-assembly was appended first. For example, A's header takes slots 0–1 and
            // insertIndex is 2. Sub-assembly S then appends from slot 2. A later leaf P is
            // inserted at slot 2, which pushes S's group down by one.
            int insertIndex = names.Count;
            Feature feature = (Feature)GetFirstFeature(document);
            while (feature != null)
            {
                // Only features whose type name matches one of two ReadString values are examined.
                if ((string)GetFeatureTypeName(feature) == (string)ReadString(3734) || (string)GetFeatureTypeName(feature) == (string)ReadString(3756))
                {
                    SelectFeature(feature);
                    string selectionName = "";
                    ((IFeature)feature).GetNameForSelection(out selectionName);
                    Component2 component = (Component2)GetSpecificFeature(feature);
                    if (component != null && !names.Contains((string)GetComponentPath(component)))
                    {
                        object[] children = (object[])GetChildren(component);
                        if (children != null && children.Length > 0)
                        {
                            // A component with children is opened, activated through ActivateDoc2,
                            // walked recursively and then closed by its title.
                            ModelDoc2 subDocument = (ModelDoc2)OpenDocument((string)GetComponentPath(component));
                            int errors = 0;
                            ((ISldWorks)DebugChecker.AppHolder.xeKJUAMnvRo).ActivateDoc2((string)GetDocumentTitle(subDocument), true, ref errors);
                            CollectDocumentNames(subDocument, ref names);
                            CloseDocument(DebugChecker.AppHolder.xeKJUAMnvRo, GetDocumentTitle(subDocument));
                        }
                        else
                        {
                            names.Insert(insertIndex, (string)GetComponentPath(component));
                            insertIndex++;
                        }
                    }
                }
                feature = (Feature)GetNextFeature(feature);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnCancelClick(object sender, EventArgs e)
        {
            // Cancel reuses the delete handler, passing listMenu as the sender and null event
            // arguments.
            OnDeleteClick(listMenu, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnMenuDropDownOpening(object sender, EventArgs e)
        {
            HandleMenuItem(sender as ToolStripMenuItem);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnFileDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops change the effect and the drop-target state. Any other data is
            // ignored.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return;
            }
            e.Effect = DragDropEffects.All;
            UpdateDropTarget(this, GetDropTargetState());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnTogglePrefixClick(object sender, EventArgs e)
        {
            if (GetSelectedIndex(fileListBox) == -1)
            {
                return;
            }
            string text = GetItemAt(GetItems(fileListBox), GetSelectedIndex(fileListBox)).ToString();
            if (HasPrefix(text, ReadString(52100)))
            {
                text = text.Substring(4);
            }
            else if (HasPrefix(text, ReadString(16598)))
            {
                text = string.Concat(ReadString(52100), text.Substring(4));
            }
            else
            {
                text = string.Concat(ReadString(52100), text);
            }
            SetItemAt(GetItems(fileListBox), GetSelectedIndex(fileListBox), text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOpenSelectedClick(object sender, EventArgs e)
        {
            if (GetSelectedIndex(fileListBox) == -1)
            {
                return;
            }
            string path = GetItemAt(GetItems(fileListBox), GetSelectedIndex(fileListBox)).ToString();
            // Selecting an entry opens it straight away; a known four-character prefix is removed
            // first so only the path is passed.
            if (HasPrefix(path, ReadString(52100)) || HasPrefix(path, ReadString(16598)))
            {
                path = path.Substring(4);
            }
            OpenDocument(path);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDuplicatesCheckedChanged(object sender, EventArgs e)
        {
            if (hasPendingChanges)
            {
                return;
            }
            // The question is asked only while the box is enabled. Answering Yes leaves it
            // enabled, and only No disables it.
            if (!IsEnabled(duplicatesCheckBox))
            {
                return;
            }
            if (MessageBox.Show((string)ReadString(52112), (string)ReadString(52196), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                return;
            }
            SetEnabled(duplicatesCheckBox, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnAnnotationOptionChanged(object sender, EventArgs e)
        {
            if (hasPendingChanges)
            {
                return;
            }
            // CheckedChanged is raised both for the button being cleared and the one being
            // checked, so only the newly checked button continues.
            if (!IsChecked(sender as RadioButton))
            {
                return;
            }
            // An empty option means nothing is applied. This is the case for the no-annotations
            // and model-annotations buttons, and for any state where no button matches.
            string option = "";
            if (!IsChecked(noAnnotationsRadio))
            {
                if (IsChecked(autoDimensionRadio))
                {
                    option = (string)ReadString(52212);
                }
                else if (!IsChecked(modelAnnotationsRadio) && IsChecked(allModelAnnotationsRadio))
                {
                    option = (string)ReadString(52258);
                }
            }
            if (option.Length > 0)
            {
                ApplyOption(option);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnHelpClick(object sender, EventArgs e)
        {
            if (hasPendingChanges)
            {
                return;
            }
            // The message appears only when sizeLabel is enabled and no changes are pending.
            if (IsEnabled(sizeLabel))
            {
                ShowMessage(ReadString(52330), ReadString(52368));
            }
        }
    }
}
