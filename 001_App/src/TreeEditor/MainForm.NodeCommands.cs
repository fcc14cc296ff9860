/*
 * Handlers rearrange the nodes of treeView: they move the selected node among its siblings, lift
 * it one level up, or nest it under an adjacent sibling, then reselect it. A second path reads the
 * text of a note selected in the active SolidWorks drawing and passes it to ExportTree. ExportTree
 * lets the user edit a title and lines in a dialog, then adds the lines as leaf children under a
 * top-level node matched or created by that title. AddNoteAnnotation inserts a note into a model,
 * using form fields for its prefix, character height and typeface, and shifts it before
 * positioning it.
 */
#pragma warning disable 1591

namespace TreeEditor
{
    partial class MainForm
    {
        private void MoveNodeUp(System.Object sender, System.EventArgs e)
        {
            // Move selected node up.
            System.Windows.Forms.TreeNode node = null;
            int index = 0;
            System.Windows.Forms.TreeNode parent = null;

            node = treeView.SelectedNode;

            if ((node == null))
            {
                return;
            }

            // Index is the position among siblings, so index 0 is already first and there is
            // nothing to move.
            index = node.Index;

            if ((index == 0))
            {
                return;
            }

            parent = node.Parent;

            // Top-level nodes have no parent and live in treeView.Nodes. Example: with siblings
            // A,B,C and B selected (index 1), removing B leaves A,C and inserting at 0 gives
            // B,A,C.
            if ((parent == null))
            {
                treeView.Nodes.RemoveAt(index);
                treeView.Nodes.Insert(index - 1, node);
            }
            else
            {
                parent.Nodes.RemoveAt(index);
                parent.Nodes.Insert(index - 1, node);
            }

            // Reselects the moved node so it stays the current node after the remove and insert.
            treeView.SelectedNode = node;
        }

        private void MoveNodeDown(System.Object sender, System.EventArgs e)
        {
            // Move selected node down.
            System.Windows.Forms.TreeNode node = null;
            int index = 0;
            System.Windows.Forms.TreeNode parent = null;

            node = treeView.SelectedNode;

            if ((node == null))
            {
                return;
            }

            index = node.Index;
            parent = node.Parent;

            if ((parent == null))
            {
                // The last sibling, at index Count-1, cannot move down. With three siblings, index
                // 2 >= 2 returns.
                if ((index >= treeView.Nodes.Count - 1))
                {
                    return;
                }

                // Example: with A,B,C and A selected, removing A leaves B,C and inserting at 1
                // gives B,A,C. Index+1 stays in range because the count has dropped by one.
                treeView.Nodes.RemoveAt(index);
                treeView.Nodes.Insert(index + 1, node);
            }
            else
            {
                if ((index >= parent.Nodes.Count - 1))
                {
                    return;
                }

                parent.Nodes.RemoveAt(index);
                parent.Nodes.Insert(index + 1, node);
            }

            treeView.SelectedNode = node;
        }

        private void PromoteNode(System.Object sender, System.EventArgs e)
        {
            // Un-indent current node.
            System.Windows.Forms.TreeNode node = null;
            System.Windows.Forms.TreeNode parent = null;

            node = treeView.SelectedNode;

            if ((node == null))
            {
                return;
            }

            // Level-0 nodes match neither branch, so they stay in place but are still scrolled
            // into view and reselected. Each branch detaches the node before inserting it
            // elsewhere. Inserting at the former parent's index places it just before that parent.
            if ((node.Level == 1))
            {
                // Select parent of current node.
                parent = node.Parent;

                // Remove current node.
                parent.Nodes.Remove(node);

                // Add current node to the top level, before its former parent.
                treeView.Nodes.Insert(parent.Index, node);
            }
            else if ((node.Level > 1))
            {
                // Select parent of current node.
                parent = node.Parent;

                // Remove current node.
                parent.Nodes.Remove(node);

                // Add current node to grandpa node.
                parent.Parent.Nodes.Insert(parent.Index, node);
            }

            // Expands ancestors and scrolls as needed so the node that was moved is on screen.
            node.EnsureVisible();
            treeView.SelectedNode = node;
        }

        private void OutdentNode(System.Object sender, System.EventArgs e)
        {
            // Indent current node.
            System.Windows.Forms.TreeNode node = null;
            System.Windows.Forms.TreeNode target = null;

            node = treeView.SelectedNode;

            if ((node == null))
            {
                return;
            }

            // The target is the previous sibling, or the next sibling when there is none. An only
            // child has neither, so it is left where it is.
            target = node.PrevNode;

            if ((target == null))
            {
                target = node.NextNode;
            }

            if ((target == null))
            {
                return;
            }

            // Both branches detach the node from its owning collection and append it as the
            // target's last child. Example: with A,B,C and B selected, B becomes A's last child.
            // If A is selected, it has no previous sibling and becomes B's child.
            if ((node.Level == 0))
            {
                // Remove current node.
                treeView.Nodes.Remove(node);

                // Add current node to previous node.
                target.Nodes.Add(node);
            }
            else
            {
                // Remove current node.
                node.Parent.Nodes.Remove(node);

                // Add current node to previous node.
                target.Nodes.Add(node);
            }

            // Image 0 marks a node with children and image 1 a leaf, the same pair ExportTree uses
            // for titles and lines. The moved node is marked as a leaf only if it has no children.
            target.SelectedImageIndex = target.ImageIndex = 0;

            if ((node.Nodes.Count == 0))
            {
                node.SelectedImageIndex = node.ImageIndex = 1;
            }

            // Expands the target so its new child can be seen.
            target.Expand();
            node.EnsureVisible();
            treeView.SelectedNode = node;
        }

        private void OnAddNoteClick(System.Object sender, System.EventArgs e)
        {
            // Add the text of the selected drawing note to the tree.
            SolidWorks.Interop.sldworks.ModelDoc2 model = null;
            SolidWorks.Interop.sldworks.SelectionMgr selectionManager = null;
            SolidWorks.Interop.sldworks.Note note = null;
            string title = null;
            string noteText = null;
            string message = null;

            // Proceeds only when the CoreUtilities.ControlEnabler.MORNViEtnie field is set and an
            // active document is found. LoadDefaultSettings can be called up to three times here.
            if ((CoreUtilities.ControlEnabler.MORNViEtnie != null)
                && (LoadDefaultSettings() != null)
                && (GetActiveDocument(LoadDefaultSettings()) != null))
            {
                model = (SolidWorks.Interop.sldworks.ModelDoc2)GetActiveDocument(LoadDefaultSettings());

                // Only drawings are handled. Index 1 is the first selected object, and mark -1
                // accepts any selection mark.
                if ((model.GetType() == (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING))
                {
                    selectionManager = (SolidWorks.Interop.sldworks.SelectionMgr)model.SelectionManager;

                    if ((selectionManager.GetSelectedObjectCount() > 0)
                        && (selectionManager.GetSelectedObjectType3(1, -1) == (int)SolidWorks.Interop.swconst.swSelectType_e.swSelNOTES))
                    {
                        note = (SolidWorks.Interop.sldworks.Note)selectionManager.GetSelectedObject6(1, -1);

                        if ((note != null))
                        {
                            // The title is a looked-up prefix plus the document title. The return
                            // skips the error message below.
                            title = LookupString(117274) + model.GetTitle();
                            noteText = note.GetText();
                            ExportTree(title, noteText);
                            return;
                        }
                    }
                }
            }

            // Any failed check falls through to here and shows two looked-up strings separated by
            // a blank line.
            message = LookupString(117282);
            message = message + System.Environment.NewLine;
            message = message + System.Environment.NewLine;
            message = message + LookupString(117344);
            System.Windows.Forms.MessageBox.Show(message, LookupString(117426));
        }

        private void ExportTree(string title, string text)
        {
            TreeViewEditor2.FileSaveDialog dialog = null;
            string[] lines = null;
            System.Windows.Forms.TreeNode rootNode = null;
            System.DateTime now = System.DateTime.MinValue;

            // Empty text ends the method without showing the dialog.
            if ((text.Length == 0))
            {
                return;
            }

            // An empty title is replaced by the current time, formatted with a looked-up format
            // string.
            if ((title.Length == 0))
            {
                // Date
                now = System.DateTime.Now;
                title = now.ToString(LookupString(117438));
            }

            dialog = new TreeViewEditor2.FileSaveDialog();

            // Header text
            dialog.titleComboBox.Text = title;

            // Lists the existing top-level titles so the user can choose an existing group instead
            // of typing a new one.
            foreach (System.Windows.Forms.TreeNode node in treeView.Nodes)
            {
                dialog.titleComboBox.Items.Add(node.Text);
            }

            dialog.linesTextBox.Text = text;

            // Any result other than OK leaves the tree unchanged.
            if ((dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK))
            {
                return;
            }

            lines = dialog.linesTextBox.Lines;

            if ((dialog.titleComboBox.Text.Length == 0))
            {
                System.Windows.Forms.MessageBox.Show(LookupString(117462));
                return;
            }

            if ((lines == null) || (lines.Length == 0))
            {
                System.Windows.Forms.MessageBox.Show(LookupString(117484));
                return;
            }

            // Title
            rootNode = treeView.Nodes[dialog.titleComboBox.Text];

            // The string indexer looks nodes up by key, and titles are added with their text as
            // key, so a matching title reuses its node. When no node matches it returns null, and
            // a new top-level node with image 0 is created.
            if ((rootNode == null))
            {
                rootNode = treeView.Nodes.Add(dialog.titleComboBox.Text, dialog.titleComboBox.Text, 0, 0);
            }

            foreach (string line in lines)
            {
                // Blank lines are skipped. Every other line becomes a leaf with image 1, so
                // repeated lines give repeated nodes.
                if ((line.Length != 0))
                {
                    rootNode.Nodes.Add(line, line, 1, 1);
                }
            }

            rootNode.Expand();
        }

        private void OnEmptyClick(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Adds a note to a drawing sheet.
        /// </summary>
        /// <param name="model">The modeldoc2.</param>
        /// <param name="text">The text.</param>
        /// <param name="x">x coordinate.</param>
        /// <param name="y">y coordinate.</param>
        /// <returns>The annotation.</returns>
        internal SolidWorks.Interop.sldworks.Annotation AddNoteAnnotation(SolidWorks.Interop.sldworks.ModelDoc2 model, string text, 
            double x, double y)
        {
            string noteText = null;
            SolidWorks.Interop.sldworks.Note note = default(SolidWorks.Interop.sldworks.Note);
            SolidWorks.Interop.sldworks.Annotation annotation = null;
            SolidWorks.Interop.sldworks.TextFormat textFormat = null;

            // When the lowercased text ends with the looked-up suffix, the text is trimmed at the
            // position of its last '.'.
            if (EndsWithText(ToLowerText(text), LookupString(2938)))
            {
                text = (string)RemoveCharsFrom(text, FindLastCharIndex(text, '.'));
            }

            // The note text joins a looked-up string, headerLabel's text, a second looked-up
            // string and the text.
            noteText = LookupString(117618) + headerLabel.Text + LookupString(117644) + text;

            note = (SolidWorks.Interop.sldworks.Note)model.InsertNote(noteText);

            note.Angle = 0;
            note.SetBalloon(0, 0);

            annotation = (SolidWorks.Interop.sldworks.Annotation)note.GetAnnotation();
            // Turns the note's leader off.
            annotation.SetLeader2(false, 0, false, false, false, false);

            textFormat = (SolidWorks.Interop.sldworks.TextFormat)model.GetUserPreferenceTextFormat(0);
            // Divides by 1000 to convert millimetres to the API's metres, so a field value of 3.5
            // gives a height of 0.0035.
            textFormat.CharHeight = (ConvertToDouble(sidebarWidth.Text) / 1000);

            // The typeface is applied only when currentText's text does not contain the looked-up
            // string.
            if ((currentText.Text.IndexOf(LookupString(33370)) == -1))
            {
                textFormat.TypeFaceName = currentText.Text;
            }

            annotation.SetTextFormat(7, false, textFormat);

            try
            {
                ComHelpers.ComObjectReleaser releaser = new ComHelpers.ComObjectReleaser();
                int i = LookupIndex(releaser, text);
                double thisTextDim = 0;
                thisTextDim = (ConvertToDouble(headerLabel.Text) / 1000);
                // Shifts x left by a quarter of i steps, each step being line spacing plus header
                // size. Example: i=2, spacing 0.004 and header "6" (0.006) give x -= 0.25*2*0.01 =
                // 0.005. If the lookup or conversion throws, x stays unchanged.
                x = x - (0.25 * (i * (GetLineSpacing(textFormat) + thisTextDim)));
            }
            catch
            {
            }

            try
            {
                // Both positioning calls are tried in turn and their exceptions are ignored, so
                // the annotation is returned either way.
                annotation.SetPosition(x, y, 0);
            }
            catch
            {
            }
            try
            {
                annotation.SetPosition2(x, y, 0);
            }
            catch
            {
            }

            return annotation;
        }
    }
}
#pragma warning restore 1591
