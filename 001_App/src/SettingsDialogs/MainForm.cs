/*
 * Hosts a Windows Forms dialog that fills its caption fields from a string table by integer key,
 * then lays itself out and restores saved settings. Most of its menu handlers forward to a
 * DocumentListForm held in documentList through small static wrappers. Each wrapper takes object
 * and casts it to one concrete WinForms or library type, so a wrong argument type throws
 * InvalidCastException. Context-menu items work in two steps: ContextMenu_Opened first records the
 * button that opened the menu in actionButton, and later handlers click that button. Some handlers
 * briefly point the list's output box at SelectedValue around that click and then restore it.
 */
using System;
using System.Collections.Generic;

namespace SettingsDialogs
{
	internal partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigned once in the constructor from StringTable by key; typed as object so they can be
		/// passed straight to the casting helpers.
		/// </summary>
		private object resourceText01;
		private object resourceText02;
		private object resourceText03;
		private object resourceText04;
		private object resourceText05;
		private object resourceText06;
		private object resourceText07;
		private object resourceText08;
		private object resourceText09;
		private object resourceText10;
		private object resourceText11;
		private object resourceText12;
		private object resourceText13;
		private object resourceText14;
		private object resourceText15;
		private object resourceText16;
		private object resourceText17;
		private object resourceText18;
		private object resourceText19;
		private object resourceText20;
		private object resourceText21;
		private object resourceText22;
		private object resourceText23;
		private object resourceText24;
		private object resourceText25;
		private object resourceText26;
		private object resourceText27;
		private object resourceText28;
		private object resourceText29;
		private object resourceText30;
		private object resourceText31;
		private object resourceText32;
		private object resourceText33;
		private object resourceText34;
		private object resourceText35;
		private object resourceText36;
		/// <summary>
		/// Released in Dispose only when it is non-null and disposing is true.
		/// </summary>
		private object components;
		private object control01;
		/// <summary>
		/// This control and trackedControl2 are packed by GetTrackedControls, in this order, and
		/// handed to the settings manager when the form closes.
		/// </summary>
		private object trackedControl1;
		private object trackedControl2;
		private object control02;
		private object control03;
		private object control04;
		/// <summary>
		/// The bool constructor selects index 1 here, which is the second page because tab indexes
		/// start at zero.
		/// </summary>
		private object tabControl;
		private object control05;
		private object control06;
		private object control07;
		private object control08;
		private object control09;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		/// <summary>
		/// Read in ContextMenu_Opened to find which control opened the menu.
		/// </summary>
		private object contextMenu;
		private object control14;
		private object control15;
		private object control16;
		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object control21;
		private object control22;
		private object control23;
		/// <summary>
		/// Used as a scratch output box: it is cleared, given to the list as OutputTextBox during a
		/// click, and in CollectMatchingFiles its Lines are read back as TextBoxBase.
		/// </summary>
		internal object SelectedValue;
		private object control24;
		private object control25;
		private object control26;
		private object control27;
		private object control28;
		private object control29;
		/// <summary>
		/// The path-taking constructor appends the path to this control's current text.
		/// </summary>
		private object titleControl;
		private object control30;
		private object control31;
		private object control32;
		private object control33;
		private object control34;
		private object resourceText37;
		private object resourceText38;
		private object resourceText39;
		private object resourceText40;
		/// <summary>
		/// Stays null unless the path-taking constructor runs; ApplySelection and
		/// CollectMatchingFiles branch on it.
		/// </summary>
		private object targetTextBox;
		/// <summary>
		/// Starts as a string-table value, is replaced by the normalized path in the path-taking
		/// constructor, and is written back to CurrentPath after DefaultPathMenuItem_Click.
		/// </summary>
		private object documentPath;
		/// <summary>
		/// Holds the filter string passed to the path-taking constructor.
		/// </summary>
		private object fileFilter;
		/// <summary>
		/// Cast to DocumentListTools.DocumentListForm by each list wrapper; anything else throws
		/// InvalidCastException.
		/// </summary>
		private object documentList;
		private bool stateFlag;
		/// <summary>
		/// Assigned from the string table in the constructor and passed to both settings calls in
		/// MainForm_FormClosing.
		/// </summary>
		private object settingsKey;
		/// <summary>
		/// Set only in ContextMenu_Opened, and only when the source control's type is exactly
		/// Button; otherwise it keeps its earlier value, or null if no button has opened the menu
		/// yet.
		/// </summary>
		private object actionButton;

		/// <summary>
		/// Uses the standard pattern: disposing is true from Dispose() and false from a finalizer,
		/// so components are released only on the first path and the base class always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				DisposeObject(components);
			base.Dispose(disposing);
		}

		/// <summary>
		/// InitializeSubsystem runs first. All strings, documentPath and settingsKey are assigned
		/// before InitializeLayout and RestoreSettings, so both calls see them already filled.
		/// </summary>
		internal MainForm()
		{
			InitializeSubsystem();
			resourceText01 = GetResourceObject(15502);
			resourceText02 = GetResourceObject(113972);
			resourceText03 = GetResourceObject(114088);
			resourceText04 = GetResourceObject(114436);
			resourceText05 = GetResourceObject(114528);
			resourceText06 = GetResourceObject(114596);
			resourceText07 = GetResourceObject(114728);
			resourceText08 = GetResourceObject(114780);
			resourceText09 = GetResourceObject(114832);
			resourceText10 = GetResourceObject(114884);
			resourceText11 = GetResourceObject(114936);
			resourceText12 = GetResourceObject(115028);
			resourceText13 = GetResourceObject(115144);
			resourceText14 = GetResourceObject(115212);
			resourceText15 = GetResourceObject(115264);
			resourceText16 = GetResourceObject(115316);
			resourceText17 = GetResourceObject(115368);
			resourceText18 = GetResourceObject(115436);
			resourceText19 = GetResourceObject(115488);
			resourceText20 = GetResourceObject(15782);
			resourceText21 = GetResourceObject(15570);
			resourceText22 = GetResourceObject(115580);
			resourceText23 = GetResourceObject(115632);
			resourceText24 = GetResourceObject(115684);
			resourceText25 = GetResourceObject(115736);
			resourceText26 = GetResourceObject(115828);
			resourceText27 = GetResourceObject(115896);
			resourceText28 = GetResourceObject(115964);
			resourceText29 = GetResourceObject(116032);
			resourceText30 = GetResourceObject(116100);
			resourceText31 = GetResourceObject(116168);
			resourceText32 = GetResourceObject(116236);
			resourceText33 = GetResourceObject(116288);
			resourceText34 = GetResourceObject(116340);
			resourceText35 = GetResourceObject(116408);
			resourceText36 = GetResourceObject(116476);
			resourceText37 = GetResourceObject(116544);
			resourceText38 = GetResourceObject(116612);
			resourceText39 = GetResourceObject(116704);
			resourceText40 = GetResourceObject(116772);
			documentPath = GetResourceObject(116864);
			settingsKey = GetResourceObject(116898);
			InitializeLayout(this);
			RestoreSettings();
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the tab change happens only after layout and
		/// settings restore are complete.
		/// </summary>
		internal MainForm(bool alternateView) : this()
		{
			SetSelectedTabIndex(tabControl, 1);
		}

		/// <summary>
		/// The ref parameter is only read; the TextBox object is stored. Only documentPath gets the
		/// normalized path, while the title gets the raw path appended with no separator. For
		/// example, a title "Open" with path "a.txt" becomes "Opena.txt".
		/// </summary>
		internal MainForm(ref System.Windows.Forms.TextBox textBox, string path, string filter) : this()
		{
			targetTextBox = textBox;
			documentPath = GetLocalizedText(path);
			fileFilter = filter;
			object title = titleControl;
			SetControlText(title, ConcatStrings(GetControlText(title), path));
		}

		/// <summary>
		/// Runs on every close and never sets e.Cancel. The two tracked controls and settingsKey go
		/// to MatchesControlText, whose bool result is ignored. Then SaveFormLocation receives
		/// FindForm(this), which for a Form is the form itself.
		/// </summary>
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ShowPanelMessage(GetTrackedControls(), settingsKey);
			SetPanelOwner(GetParentForm(this), settingsKey, false);
		}

		/// <summary>
		/// Fixed length two; the order of the elements is the order the settings manager receives
		/// them in.
		/// </summary>
		private System.Windows.Forms.Control[] GetTrackedControls()
		{
			System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[2];
			controls[0] = (System.Windows.Forms.Control)trackedControl1;
			controls[1] = (System.Windows.Forms.Control)trackedControl2;
			return controls;
		}

		private void RebuildMenuItem_Click(object sender, EventArgs e)
		{
			// Calls RebuildDocumentList(false); RebuildAllMenuItem_Click passes true.
			SetPanelEnabled(documentList, false);
		}

		private void LoadReferencesMenuItem_Click(object sender, EventArgs e)
		{
			// Calls LoadReferencedDocuments(false, true); LoadAllReferencesMenuItem_Click swaps
			// both flags.
			SetPanelState(documentList, false, true);
		}

		private void LoadAllReferencesMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelState(documentList, true, false);
		}

		private void CollectLevelTwoMenuItem_Click(object sender, EventArgs e)
		{
			// The level values passed by the three collect handlers are 2, 1 and 11; the second
			// argument is false in each.
			SetPanelPage(documentList, 2, false);
		}

		private void CollectLevelOneMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelPage(documentList, 1, false);
		}

		private void CollectLevelElevenMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelPage(documentList, 11, false);
		}

		private void RebuildAllMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelEnabled(documentList, true);
		}

		private void RefreshAllMenuItem_Click(object sender, EventArgs e)
		{
			// The three refresh handlers pass (true,true), (false,true) and (true,false) to
			// RefreshDocumentList; none of them passes both false.
			SetPanelLock(documentList, true, true);
		}

		private void RefreshSecondaryMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelLock(documentList, false, true);
		}

		private void RefreshPrimaryMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelLock(documentList, true, false);
		}

		private void RunCommandMenuItem_Click(object sender, EventArgs e)
		{
			// Both arguments are null, and casting null to EventArgs yields null, so
			// RunListCommand receives a null sender and null args.
			RaisePanelEvent(documentList, null, null);
		}

		private void ShowDetailsMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelVisible(documentList, true);
		}

		private void HideDetailsMenuItem_Click(object sender, EventArgs e)
		{
			SetPanelVisible(documentList, false);
		}

		private void ContextMenu_Opened(object sender, EventArgs e)
		{
			System.Windows.Forms.Control source = (System.Windows.Forms.Control)GetContextSourceControl(contextMenu);
			// Compares Type objects exactly, so a subclass of Button fails the test and leaves
			// actionButton unchanged.
			if (IsSameType(source.GetType(), typeof(System.Windows.Forms.Button)))
				actionButton = (System.Windows.Forms.Button)source;
		}

		/// <summary>
		/// Sets CurrentPath to a string-table value only for the duration of the click.
		/// PerformClick raises Click synchronously, so the button's handler sees that value, and
		/// documentPath is written back afterwards.
		/// </summary>
		private void DefaultPathMenuItem_Click(object sender, EventArgs e)
		{
			((DocumentListTools.DocumentListForm)documentList).CurrentPath = GetResourceObject(23720);
			ClickButton(actionButton);
			((DocumentListTools.DocumentListForm)documentList).CurrentPath = documentPath;
		}

		private void SelectionMenuItem_Click(object sender, EventArgs e)
		{
			ApplySelection(sender, false);
		}

		private void SelectionAllMenuItem_Click(object sender, EventArgs e)
		{
			ApplySelection(sender, true);
		}

		/// <summary>
		/// Clears SelectedValue first. With a target box, output goes to SelectedValue during the
		/// click, then ProcessSelection(false, all) runs, and then output returns to targetTextBox.
		/// Without a target box, only the click happens and ProcessSelection is not called.
		/// SelectionAllMenuItem_Click passes all = true.
		/// </summary>
		private void ApplySelection(object sender, bool all)
		{
			SetControlText(SelectedValue, "");
			if (targetTextBox != null)
			{
				((DocumentListTools.DocumentListForm)documentList).OutputTextBox = SelectedValue;
				ClickButton(actionButton);
				SetPanelFlags(documentList, false, all);
				((DocumentListTools.DocumentListForm)documentList).OutputTextBox = targetTextBox;
			}
			else
			{
				ClickButton(actionButton);
			}
		}

		private void ListActionMenuItem_Click(object sender, EventArgs e)
		{
			// ApplyListAction receives the same sender plus false; ListActionAllMenuItem_Click
			// passes true.
			ApplyListAction(sender, false);
		}

		private void ListActionAllMenuItem_Click(object sender, EventArgs e)
		{
			ApplyListAction(sender, true);
		}

		private void FindFilesMenuItem_Click(object sender, EventArgs e)
		{
			// The three find handlers pass (true,false,false), (true,true,false) and
			// (true,true,true) as the three flags.
			CollectMatchingFiles(sender, true, false, false);
		}

		private void FindFilesInSubfoldersMenuItem_Click(object sender, EventArgs e)
		{
			CollectMatchingFiles(sender, true, true, false);
		}

		private void FindFilesEverywhereMenuItem_Click(object sender, EventArgs e)
		{
			CollectMatchingFiles(sender, true, true, true);
		}

		/// <summary>
		/// Stops before touching any control when ResolveDirectory returns an empty string.
		/// Otherwise it clicks the button, redirecting output to SelectedValue if a target box
		/// exists, then reads SelectedValue's lines after the click. Each line goes to
		/// GetMatchingFiles, and every file's IsMatch result is appended to report.
		/// </summary>
		private void CollectMatchingFiles(object sender, bool enabled, bool includeSubfolders, bool recursive)
		{
			string directory = (string)JoinPath("", "");
			if (GetStringLength(directory) == 0)
				return;
			SetControlText(SelectedValue, "");
			if (targetTextBox != null)
			{
				((DocumentListTools.DocumentListForm)documentList).OutputTextBox = SelectedValue;
				ClickButton(actionButton);
				((DocumentListTools.DocumentListForm)documentList).OutputTextBox = targetTextBox;
			}
			else
			{
				ClickButton(actionButton);
			}
			string report = "";
			// Either flag turns on deep search; for example, FindFilesInSubfolders gives
			// (true,false), which yields true, and FindFiles gives (false,false), which yields
			// false.
			bool deepSearch = includeSubfolders || recursive;
			string[] lines = (string[])GetTextLines(SelectedValue);
			for (int i = 0; i < lines.Length; i++)
			{
				List<string> files = FileTools.FileHelper.GetMatchingFiles(lines[i], deepSearch, true);
				foreach (string file in files)
					report = (string)ConcatObjects(report, IsMatchingValue(file, directory));
			}
			// The directory goes to ShellHelper.Open, and the report goes to
			// DiagnosticLogger.ReportNoStack on the next line.
			ReleaseItem(directory);
			DisposeItem(report);
		}

		/// <summary>
		/// Runs once per app domain, before the first instance is created or any static member is
		/// used.
		/// </summary>
		static MainForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Throws InvalidCastException if target does not implement IDisposable.
		/// </summary>
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// SuspendLayout calls nest in a counter; this wrapper and SuspendControlLayoutAgain each
		/// need a matching ResumeLayout call (ResumeControlLayout or ResumeControlLayoutAgain)
		/// before layout runs again.
		/// </summary>
		internal static void SuspendControlLayout(object target)
		{
			((System.Windows.Forms.Control)target).SuspendLayout();
		}

		/// <summary>
		/// Must be paired with EndInitComponent on the same object.
		/// </summary>
		internal static void BeginInitComponent(object target)
		{
			((System.ComponentModel.ISupportInitialize)target).BeginInit();
		}

		internal static void SuspendControlLayoutAgain(object target)
		{
			((System.Windows.Forms.Control)target).SuspendLayout();
		}

		internal static void SetContextMenuStrip(object target, object value)
		{
			((System.Windows.Forms.Control)target).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)value;
		}

		internal static void SetDialogResult(object target, System.Windows.Forms.DialogResult value)
		{
			((System.Windows.Forms.Button)target).DialogResult = value;
		}

		internal static void SetFlatStyle(object target, System.Windows.Forms.FlatStyle value)
		{
			((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
		}


		internal static void SetButtonImage(object target, object value)
		{
			((System.Windows.Forms.ButtonBase)target).Image = (System.Drawing.Image)value;
		}

		internal static void SetImageAlign(object target, System.Drawing.ContentAlignment value)
		{
			((System.Windows.Forms.ButtonBase)target).ImageAlign = value;
		}

		internal static void SetControlLocation(object target, System.Drawing.Point value)
		{
			((System.Windows.Forms.Control)target).Location = value;
		}

		/// <summary>
		/// Returns whatever StringTable.GetString yields for the key; callers store it as object
		/// and cast it to string later.
		/// </summary>
		internal static object GetResourceObject(int key)
		{
			return StringResources.StringTable.GetString(key);
		}

		internal static void SetControlName(object target, object value)
		{
			((System.Windows.Forms.Control)target).Name = (string)value;
		}

		internal static void SetControlSize(object target, System.Drawing.Size value)
		{
			((System.Windows.Forms.Control)target).Size = value;
		}

		internal static void SetTabIndex(object target, int value)
		{
			((System.Windows.Forms.Control)target).TabIndex = value;
		}

		/// <summary>
		/// The (string) cast accepts null but throws on any other non-string value.
		/// </summary>
		internal static void SetControlText(object target, object value)
		{
			((System.Windows.Forms.Control)target).Text = (string)value;
		}

		internal static void SetTextAlign(object target, System.Drawing.ContentAlignment value)
		{
			((System.Windows.Forms.ButtonBase)target).TextAlign = value;
		}

		internal static void SetTextImageRelation(object target, System.Windows.Forms.TextImageRelation value)
		{
			((System.Windows.Forms.ButtonBase)target).TextImageRelation = value;
		}

		internal static void SetUseVisualStyleBackColor(object target, bool value)
		{
			((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
		}

		internal static void AddClickHandler(object target, object handler)
		{
			((System.Windows.Forms.Control)target).Click += (EventHandler)handler;
		}

		internal static object GetToolStripItems(object target)
		{
			return ((System.Windows.Forms.ToolStrip)target).Items;
		}

		/// <summary>
		/// The items array may be a derived array such as ToolStripMenuItem[], because array
		/// covariance lets that cast succeed.
		/// </summary>
		internal static void AddToolStripItems(object target, object items)
		{
			((System.Windows.Forms.ToolStripItemCollection)target).AddRange((System.Windows.Forms.ToolStripItem[])items);
		}

		internal static void AddOpenedHandler(object target, object handler)
		{
			((System.Windows.Forms.ToolStripDropDown)target).Opened += (EventHandler)handler;
		}

		/// <summary>
		/// Returns a resource property from swtoolbar.Properties.Resources.
		/// </summary>
		internal static object GetSlideResource()
		{
			return swtoolbar.Properties.Resources.slddrw;
		}

		internal static void SetItemImage(object target, object value)
		{
			((System.Windows.Forms.ToolStripItem)target).Image = (System.Drawing.Image)value;
		}

		internal static void SetItemName(object target, object value)
		{
			((System.Windows.Forms.ToolStripItem)target).Name = (string)value;
		}

		internal static void SetItemSize(object target, System.Drawing.Size value)
		{
			((System.Windows.Forms.ToolStripItem)target).Size = value;
		}

		internal static void SetItemText(object target, object value)
		{
			((System.Windows.Forms.ToolStripItem)target).Text = (string)value;
		}

		internal static void AddItemClickHandler(object target, object handler)
		{
			((System.Windows.Forms.ToolStripItem)target).Click += (EventHandler)handler;
		}

		internal static object GetDropDownItems(object target)
		{
			return ((System.Windows.Forms.ToolStripDropDownItem)target).DropDownItems;
		}





		internal static void SetAutoSize(object target, bool value)
		{
			((System.Windows.Forms.Control)target).AutoSize = value;
		}

		/// <summary>
		/// This wrapper, SetTabStop and IsChecked accept only RadioButton; a CheckBox would fail
		/// the cast.
		/// </summary>
		internal static void SetChecked(object target, bool value)
		{
			((System.Windows.Forms.RadioButton)target).Checked = value;
		}

		internal static void SetTabStop(object target, bool value)
		{
			((System.Windows.Forms.RadioButton)target).TabStop = value;
		}


		internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value)
		{
			((System.Windows.Forms.Control)target).Anchor = value;
		}

		internal static object GetControls(object target)
		{
			return ((System.Windows.Forms.Control)target).Controls;
		}

		internal static void AddControl(object target, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)control);
		}

		internal static void SetTabItemSize(object target, System.Drawing.Size value)
		{
			((System.Windows.Forms.TabControl)target).ItemSize = value;
		}

		internal static void SetTabPadding(object target, System.Drawing.Point value)
		{
			((System.Windows.Forms.TabControl)target).Padding = value;
		}

		/// <summary>
		/// Used by the bool constructor to select the second tab.
		/// </summary>
		internal static void SetSelectedTabIndex(object target, int value)
		{
			((System.Windows.Forms.TabControl)target).SelectedIndex = value;
		}

		internal static void AddSelectedIndexChangedHandler(object target, object handler)
		{
			((System.Windows.Forms.TabControl)target).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static void SetTabPageLocation(object target, System.Drawing.Point value)
		{
			((System.Windows.Forms.TabPage)target).Location = value;
		}

		internal static void SetMargin(object target, System.Windows.Forms.Padding value)
		{
			((System.Windows.Forms.Control)target).Margin = value;
		}

		internal static void SetPadding(object target, System.Windows.Forms.Padding value)
		{
			((System.Windows.Forms.Control)target).Padding = value;
		}

		internal static void SetTabPageIndex(object target, int value)
		{
			((System.Windows.Forms.TabPage)target).TabIndex = value;
		}

		internal static void SetTabPageVisualStyle(object target, bool value)
		{
			((System.Windows.Forms.TabPage)target).UseVisualStyleBackColor = value;
		}


		internal static System.Drawing.Color GetRedColor()
		{
			return System.Drawing.Color.Red;
		}

		internal static void SetForeColor(object target, System.Drawing.Color value)
		{
			((System.Windows.Forms.Control)target).ForeColor = value;
		}

		internal static void SetTag(object target, object value)
		{
			((System.Windows.Forms.Control)target).Tag = value;
		}

		internal static System.Drawing.Color GetBlueColor()
		{
			return System.Drawing.Color.Blue;
		}

		internal static void SetMultiline(object target, bool value)
		{
			((System.Windows.Forms.TextBoxBase)target).Multiline = value;
		}

		internal static void SetVisible(object target, bool value)
		{
			((System.Windows.Forms.Control)target).Visible = value;
		}

		internal static void SetFont(object target, object value)
		{
			((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)value;
		}

		internal static void SetSizeMode(object target, System.Windows.Forms.PictureBoxSizeMode value)
		{
			((System.Windows.Forms.PictureBox)target).SizeMode = value;
		}

		internal static void SetPictureTabIndex(object target, int value)
		{
			((System.Windows.Forms.PictureBox)target).TabIndex = value;
		}

		internal static void SetPictureTabStop(object target, bool value)
		{
			((System.Windows.Forms.PictureBox)target).TabStop = value;
		}

		/// <summary>
		/// Pairs with SetAutoScaleMode; together they control how the form scales with the display
		/// font or DPI.
		/// </summary>
		internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
		{
			((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
		}

		internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
		{
			((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
		}

		internal static void SetClientSize(object target, System.Drawing.Size value)
		{
			((System.Windows.Forms.Form)target).ClientSize = value;
		}

		internal static object GetFormControls(object target)
		{
			return ((System.Windows.Forms.Control)target).Controls;
		}

		internal static void SetMaximizeBox(object target, bool value)
		{
			((System.Windows.Forms.Form)target).MaximizeBox = value;
		}

		internal static void SetFormName(object target, object value)
		{
			((System.Windows.Forms.Control)target).Name = (string)value;
		}

		internal static void SetShowIcon(object target, bool value)
		{
			((System.Windows.Forms.Form)target).ShowIcon = value;
		}

		internal static void SetStartPosition(object target, System.Windows.Forms.FormStartPosition value)
		{
			((System.Windows.Forms.Form)target).StartPosition = value;
		}

		internal static void AddFormClosingHandler(object target, object handler)
		{
			((System.Windows.Forms.Form)target).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
		}

		internal static void AddLoadHandler(object target, object handler)
		{
			((System.Windows.Forms.Form)target).Load += (EventHandler)handler;
		}

		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
		}

		internal static void PerformControlLayout(object target)
		{
			((System.Windows.Forms.Control)target).PerformLayout();
		}

		internal static void EndInitComponent(object target)
		{
			((System.ComponentModel.ISupportInitialize)target).EndInit();
		}

		internal static void ResumeControlLayoutAgain(object target, bool performLayout)
		{
			((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
		}

		internal static void InitializeSubsystem()
		{
			// Called first in the instance constructor, before any resource lookup.
			Bootstrap2.Loader2.DoNothing();
		}

		internal static object GetLocalizedText(object value)
		{
			// Returns TagListParser.NormalizeInput of the value; its result becomes documentPath
			// in the path-taking constructor.
			return TextParsing.TagListParser.NormalizeInput(value);
		}

		internal static object GetControlText(object target)
		{
			return ((System.Windows.Forms.Control)target).Text;
		}

		/// <summary>
		/// Both arguments must be strings or null; string.Concat treats null as empty.
		/// </summary>
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		/// <summary>
		/// Returns SettingsManager.IndexOfKey for the two arguments.
		/// </summary>
		internal static int CompareValues(object first, object second)
		{
			return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
		}

		internal static object GetParentForm(object target)
		{
			return ((System.Windows.Forms.Control)target).FindForm();
		}

		/// <summary>
		/// Forwards to SettingsManager.RestoreWindowPosition with the target and key.
		/// </summary>
		internal static void RegisterHandler(object target, object key)
		{
			SettingsPersistence.SettingsManager.RestoreWindowPosition(target, key);
		}


		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static void SetColorByType(object target, Type type, System.Drawing.Color color)
		{
			ColorPalette.ThemePalette.ApplyBackColorByType(target, type, color);
		}

		/// <summary>
		/// Returns AppStorage.UserDataStore.GetExecutableFolder.
		/// </summary>
		internal static object GetDefaultSource()
		{
			return AppStorage.UserDataStore.GetExecutableFolder();
		}

		internal static void SetImageLocation(object target, object value)
		{
			((System.Windows.Forms.PictureBox)target).ImageLocation = (string)value;
		}

		internal static int GetHeight(object target)
		{
			return ((System.Windows.Forms.Control)target).Height;
		}

		internal static int GetHeightAgain(object target)
		{
			return ((System.Windows.Forms.Control)target).Height;
		}

		internal static void SetHeight(object target, int value)
		{
			((System.Windows.Forms.Control)target).Height = value;
		}

		internal static void SetBorderStyle(object target, System.Windows.Forms.FormBorderStyle value)
		{
			((System.Windows.Forms.Form)target).FormBorderStyle = value;
		}

		/// <summary>
		/// Returns SettingsManager.MatchesControlText; MainForm_FormClosing discards the result.
		/// </summary>
		internal static bool ShowPanelMessage(object controls, object key)
		{
			return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
		}

		/// <summary>
		/// Forwards to SettingsManager.SaveFormLocation; the closing handler passes false.
		/// </summary>
		internal static void SetPanelOwner(object form, object key, bool value)
		{
			SettingsPersistence.SettingsManager.SaveFormLocation(form, key, value);
		}

		/// <summary>
		/// This wrapper and the five after it each cast the target to DocumentListForm and call one
		/// list method with the given flags.
		/// </summary>
		internal static void SetPanelEnabled(object target, bool value)
		{
			((DocumentListTools.DocumentListForm)target).RebuildDocumentList(value);
		}

		internal static void SetPanelState(object target, bool first, bool second)
		{
			((DocumentListTools.DocumentListForm)target).LoadReferencedDocuments(first, second);
		}

		internal static void SetPanelPage(object target, int level, bool value)
		{
			((DocumentListTools.DocumentListForm)target).CollectDocumentPaths(level, value);
		}

		internal static void SetPanelLock(object target, bool first, bool second)
		{
			((DocumentListTools.DocumentListForm)target).RefreshDocumentList(first, second);
		}

		internal static void RaisePanelEvent(object target, object sender, object args)
		{
			((DocumentListTools.DocumentListForm)target).RunListCommand(sender, (EventArgs)args);
		}

		internal static void SetPanelVisible(object target, bool value)
		{
			((DocumentListTools.DocumentListForm)target).ShowDetails(value);
		}

		internal static object GetContextSourceControl(object target)
		{
			return ((System.Windows.Forms.ContextMenuStrip)target).SourceControl;
		}

		/// <summary>
		/// Uses reference equality of Type objects, which means an exact runtime type match with no
		/// inheritance.
		/// </summary>
		internal static bool IsSameType(Type first, Type second)
		{
			return first == second;
		}

		/// <summary>
		/// PerformClick raises Click only when the button can be selected, so a disabled or hidden
		/// button does nothing.
		/// </summary>
		internal static void ClickButton(object target)
		{
			((System.Windows.Forms.Button)target).PerformClick();
		}

		internal static void SetPanelFlags(object target, bool first, bool second)
		{
			((DocumentListTools.DocumentListForm)target).ProcessSelection(first, second);
		}

		internal static object ListToArray(object list)
		{
			// Throws InvalidCastException unless the argument is a List<string>.
			return ((List<string>)list).ToArray();
		}

		internal static void SetTextLines(object target, object lines)
		{
			((System.Windows.Forms.TextBoxBase)target).Lines = (string[])lines;
		}

		internal static void ApplyStyle(object value)
		{
			// Forwards the value to WindowAutomator.SendTextToWindow.
			ProcessAutomation.WindowAutomator.SendTextToWindow(value);
		}

		internal static object JoinPath(object first, object second)
		{
			// Returns FileHelper.ResolveDirectory; CollectMatchingFiles passes two empty strings
			// and checks the result for length zero.
			return FileTools.FileHelper.ResolveDirectory(first, second);
		}

		internal static int GetStringLength(object value)
		{
			// Throws NullReferenceException on null, because Length is read on the casted string.
			return ((string)value).Length;
		}

		internal static object GetTextLines(object target)
		{
			return ((System.Windows.Forms.TextBoxBase)target).Lines;
		}

		internal static bool IsMatchingValue(object file, object directory)
		{
			return FileTools.FileHelper.IsMatch(file, directory);
		}

		internal static object ConcatObjects(object first, object second)
		{
			// Uses the object overload, so null becomes empty and any other value becomes its
			// ToString result.
			return string.Concat(first, second);
		}

		/// <summary>
		/// Passes the value to ShellHelper.Open.
		/// </summary>
		internal static void ReleaseItem(object value)
		{
			Authoring.ShellHelper.Open(value);
		}

		internal static void DisposeItem(object value)
		{
			// Passes the value to DiagnosticLogger.ReportNoStack.
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
		}

		/// <summary>
		/// Returns MessageTemplates.FormatPair of the two values.
		/// </summary>
		internal static object GetValueOrDefault(object first, object second)
		{
			return TextFormatting.MessageTemplates.FormatPair(first, second);
		}

		internal static object GetTabPages(object target)
		{
			return ((System.Windows.Forms.TabControl)target).TabPages;
		}

		internal static int GetSelectedTabIndex(object target)
		{
			return ((System.Windows.Forms.TabControl)target).SelectedIndex;
		}

		internal static object GetTabPageAt(object pages, int index)
		{
			return ((System.Windows.Forms.TabControl.TabPageCollection)pages)[index];
		}

		internal static void SetParentControl(object target, object parent)
		{
			((System.Windows.Forms.Control)target).Parent = (System.Windows.Forms.Control)parent;
		}

		internal static void ShowControl(object value)
		{
			// Passes the value to DiagnosticLogger.ReportAll.
			DiagnosticsLogging.DiagnosticLogger.ReportAll(value);
		}

		internal static bool IsChecked(object target)
		{
			return ((System.Windows.Forms.RadioButton)target).Checked;
		}

		internal static object ToLowerText(object value)
		{
			// ToLower with no argument uses the current culture's casing rules.
			return ((string)value).ToLower();
		}

		internal static bool IsEqualText(object first, object second)
		{
			// Ordinal string equality on the two cast values; two nulls compare equal.
			return (string)first == (string)second;
		}

		internal static void InitializeStatics()
		{
			// Called from the static constructor, so it runs once before any instance is built.
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
