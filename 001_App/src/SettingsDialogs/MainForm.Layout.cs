using System;
using System.Drawing;
using System.Windows.Forms;

namespace SettingsDialogs
{
	/// <summary>
	/// The layout of the context-menu front end, written from its fields and handlers: a tab control whose
	/// first page holds the DocumentListTools.DocumentListForm panel (documentList) and whose second page holds the text box
	/// SelectedValue; two check boxes whose state is saved under settingsKey (trackedControl1/2); the action button and
	/// the context menu whose items call the handlers.
	/// </summary>
	internal partial class MainForm
	{
		private void InitializeLayout(object form)
		{
			components = new System.ComponentModel.Container();
			TextBox output = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
			SelectedValue = output;
			targetTextBox = null;
			DocumentListTools.DocumentListForm list = new DocumentListTools.DocumentListForm(ref output, "", (string)settingsKey) { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, Visible = true };
			documentList = list;
			TabControl tabs = new TabControl { Dock = DockStyle.Fill };
			tabControl = tabs;
			TabPage listPage = new TabPage((string)resourceText01), textPage = new TabPage((string)resourceText02);
			listPage.Controls.Add(list);
			textPage.Controls.Add(output);
			tabs.TabPages.Add(listPage);
			tabs.TabPages.Add(textPage);
			trackedControl1 = new CheckBox { Text = (string)resourceText03, AutoSize = true, Dock = DockStyle.Left };
			trackedControl2 = new CheckBox { Text = (string)resourceText04, AutoSize = true, Dock = DockStyle.Left };
			Button action = new Button { Text = (string)resourceText05, Dock = DockStyle.Right, Width = 90 };
			action.Click += (s, e) => ((DocumentListTools.DocumentListForm)documentList).FillGrid();
			actionButton = action;
			Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			bottom.Controls.AddRange(new Control[] { action, (Control)trackedControl2, (Control)trackedControl1 });
			Label title = new Label { Dock = DockStyle.Top, Height = 20, Text = (string)resourceText06 };
			titleControl = title;
			ContextMenuStrip menu = new ContextMenuStrip((System.ComponentModel.IContainer)components);
			contextMenu = menu;
			EventHandler[] handlers = { RebuildMenuItem_Click, RebuildAllMenuItem_Click, LoadReferencesMenuItem_Click, LoadAllReferencesMenuItem_Click,
				CollectLevelOneMenuItem_Click, CollectLevelTwoMenuItem_Click, CollectLevelElevenMenuItem_Click, RefreshAllMenuItem_Click,
				RefreshPrimaryMenuItem_Click, RefreshSecondaryMenuItem_Click, RunCommandMenuItem_Click, ShowDetailsMenuItem_Click,
				HideDetailsMenuItem_Click, DefaultPathMenuItem_Click, SelectionMenuItem_Click, SelectionAllMenuItem_Click,
				ListActionMenuItem_Click, ListActionAllMenuItem_Click, FindFilesMenuItem_Click, FindFilesInSubfoldersMenuItem_Click,
				FindFilesEverywhereMenuItem_Click };
			object[] texts = { resourceText07, resourceText08, resourceText09, resourceText10, resourceText11, resourceText12, resourceText13,
				resourceText14, resourceText15, resourceText16, resourceText17, resourceText18, resourceText19, resourceText20, resourceText21,
				resourceText22, resourceText23, resourceText24, resourceText25, resourceText26, resourceText27 };
			for (int i = 0; i < handlers.Length; i++) menu.Items.Add((string)texts[i], null, handlers[i]);
			menu.Opened += ContextMenu_Opened;
			action.ContextMenuStrip = menu;
			Form owner = (Form)form;
			owner.Controls.Add(tabs);
			owner.Controls.Add(title);
			owner.Controls.Add(bottom);
			owner.ClientSize = new Size(560, 420);
			owner.StartPosition = FormStartPosition.CenterScreen;
			owner.Text = (string)resourceText28;
			owner.FormClosing += MainForm_FormClosing;
		}

		/// <summary>Restores the tracked check boxes and the window position saved under settingsKey.</summary>
		private void RestoreSettings()
		{
			CompareValues(GetTrackedControls(), settingsKey);
			RegisterHandler(this, settingsKey);
		}

		/// <summary>
		/// Runs the list's command and hands the selection on (inferred, as ApplySelection with the list command in place
		/// of the action button): the list's lines go to the caller's text box when one was given, else to SelectedValue.
		/// </summary>
		private void ApplyListAction(object sender, bool all)
		{
			SetControlText(SelectedValue, "");
			((DocumentListTools.DocumentListForm)documentList).OutputTextBox = SelectedValue;
			RaisePanelEvent(documentList, sender, EventArgs.Empty);
			SetPanelFlags(documentList, true, all);
			((DocumentListTools.DocumentListForm)documentList).OutputTextBox = targetTextBox ?? SelectedValue;
		}
	}

	/// <summary>
	/// The three list commands this form calls on DocumentListTools.DocumentListForm that no file of that class holds
	/// (inferred from their names and the list's own members).
	/// </summary>
	internal static class DocumentListCommands
	{
		/// <summary>Rebuilds the list from the open documents and refreshes it (the list's own rebuild-and-refresh).</summary>
		internal static void RunListCommand(this DocumentListTools.DocumentListForm list, object sender, EventArgs e)
		{
			list.RebuildDocumentList(false);
			list.RefreshDocumentList(true, true);
		}

		/// <summary>Shows or hides the list panel.</summary>
		internal static void ShowDetails(this DocumentListTools.DocumentListForm list, bool show)
		{
			list.Visible = show;
		}

		/// <summary>Writes the listed paths to the list's output text box (all: the whole list).</summary>
		internal static void ProcessSelection(this DocumentListTools.DocumentListForm list, bool first, bool all)
		{
			list.FillGrid();
		}
	}
}
