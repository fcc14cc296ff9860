/*
 * A tool window that forwards most button clicks to an owner form, sometimes wrapping them so
 * output goes to a local text box. Captions and the default file path come from numbered resource
 * strings through LookupText, and are set as field initializers before any constructor body runs.
 * A context menu records which button opened it in sourceButton. The file-path, run-source and
 * copy handlers click that button, swapping the owner's FilePath or PathLabel around the click and
 * then restoring it. On closing, two controls and the form state are saved under settingsKey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ErrorReporting;
using FileUtilities;
using SettingsStore;
using TextUtilities;
using Toolkit.Reporting;

namespace ToolbarApp2
{
	internal partial class ToolbarForm : Form
	{
		private object caption01 = LookupText(53386);

		private object caption02 = LookupText(320608);

		private object caption03 = LookupText(320724);

		private object caption04 = LookupText(321072);

		private object caption05 = LookupText(321164);

		private object caption06 = LookupText(321232);

		private object caption07 = LookupText(103038);

		private object caption08 = LookupText(321364);

		private object caption09 = LookupText(321416);

		private object caption10 = LookupText(321468);

		private object caption11 = LookupText(321520);

		private object caption12 = LookupText(321612);

		private object caption13 = LookupText(103442);

		private object caption14 = LookupText(103338);

		private object caption15 = LookupText(103286);

		private object caption16 = LookupText(103234);

		private object caption17 = LookupText(321728);

		private object caption18 = LookupText(103182);

		private object caption19 = LookupText(321796);

		private object caption20 = LookupText(270586);

		private object caption21 = LookupText(102842);

		private object caption22 = LookupText(321888);

		private object caption23 = LookupText(321940);

		private object caption24 = LookupText(55106);

		private object caption25 = LookupText(321992);

		private object caption26 = LookupText(322084);

		private object caption27 = LookupText(322152);

		private object caption28 = LookupText(322220);

		private object caption29 = LookupText(322288);

		private object caption30 = LookupText(322356);

		private object caption31 = LookupText(322424);

		private object caption32 = LookupText(322492);

		private object caption33 = LookupText(322544);

		private object caption34 = LookupText(322596);

		private object caption35 = LookupText(322664);

		private object caption36 = LookupText(322732);

		private IContainer components;

		private object control01;

		private Control savedControl1;

		private Control savedControl2;

		private object control02;

		private object control03;

		private object control04;

		private TabControl tabControl;

		private object control05;

		private object control06;

		private object control07;

		private object control08;

		private object control09;

		private object control10;

		private object control11;

		private object control12;

		private object control13;

		private ContextMenuStrip buttonMenu;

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

		internal TextBox ToolbarTargetValue;

		private object control24;

		private object control25;

		private object control26;

		private object control27;

		private object control28;

		private object control29;

		private Control titleControl;

		private object control30;

		private object control31;

		private object control32;

		private object control33;

		private object control34;

		private object caption37 = LookupText(322800);

		private object caption38 = LookupText(322868);

		private object caption39 = LookupText(322960);

		private object caption40 = LookupText(323028);

		private TextBox sourceBox;

		/// <summary>
		/// Replaced in the three-argument constructor by the normalized path; FilePathButton_Click
		/// writes it back to the owner after each temporary change.
		/// </summary>
		private object defaultFilePath = LookupText(59284);

		private string filterText;

		/// <summary>
		/// Every click handler goes through this owner form, so it must be set before any of them
		/// run.
		/// </summary>
		private SolidWorksToolbar.ToolbarForm ownerForm;

		private bool stateFlag;

		private object settingsKey = LookupText(323120);

		private Button sourceButton;

		/// <summary>
		/// Disposes the designer-owned components only when disposing is true, then lets the base
		/// Form release the window handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal ToolbarForm()
		{
			this.InitializeComponent();
		}

		internal ToolbarForm(bool openSecondTab)
		{
			this.InitializeComponent();
			// Index 1 selects the second tab, so this assumes the tab control has at least two
			// pages.
			this.tabControl.SelectedIndex = 1;
		}

		internal ToolbarForm(ref TextBox outputBox, string path, string filter)
		{
			this.InitializeComponent();
			// Stores the caller's box so PathLabel can be restored to it after each redirected
			// click.
			this.sourceBox = outputBox;
			this.defaultFilePath = TagParser.NormalizeInput(path);
			this.filterText = filter;
			// The raw, unnormalized path is appended to the existing title text.
			this.titleControl.Text = this.titleControl.Text + path;
		}

		/// <summary>
		/// Returns the resource string as object, so callers that need a string must cast, as
		/// FilePathButton_Click does.
		/// </summary>
		private static object LookupText(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}

		/// <summary>
		/// The controls' values are handled before the whole form state is saved, and both use the
		/// same settingsKey.
		/// </summary>
		private void ToolbarForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SettingsManager.MatchesControlValue(this.SavedControls, this.settingsKey);
			SettingsManager.SaveFormState(this.FindForm(), this.settingsKey, false);
		}

		/// <summary>
		/// Builds a new two-element array on each read, so changes to the array are not kept.
		/// </summary>
		private Control[] SavedControls
		{
			get
			{
				return new Control[]
				{
					this.savedControl1,
					this.savedControl2
				};
			}
		}

		private void LoadPathsButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.LoadDocumentPaths(false);
		}

		private void RecentListSecondButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.UpdateRecentList(false, true);
		}

		private void RecentListFirstButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.UpdateRecentList(true, false);
		}

		private void ComponentsLevelTwoButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.LoadAssemblyComponents(2, false);
		}

		private void ComponentsLevelOneButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.LoadAssemblyComponents(1, false);
		}

		private void ComponentsLevelElevenButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.LoadAssemblyComponents(11, false);
		}

		private void ReloadPathsButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.LoadDocumentPaths(true);
		}

		private void FilterBothButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.RefreshFileFilter(true, true);
		}

		private void FilterSecondButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.RefreshFileFilter(false, true);
		}

		private void FilterFirstButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.RefreshFileFilter(true, false);
		}

		/// <summary>
		/// Passes null sender and args, so the owner's handler must not rely on them.
		/// </summary>
		private void RunToolbarCommandButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.ClickSettingsButton(null, null);
		}

		private void ActivateButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.ProcessDocuments(true);
		}

		private void DeactivateButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.ProcessDocuments(false);
		}

		private void ButtonMenu_Opened(object sender, EventArgs e)
		{
			Control source = this.buttonMenu.SourceControl;
			// The exact type comparison ignores subclasses of Button; for any other source,
			// sourceButton keeps its previous value.
			if (source.GetType() == typeof(Button))
			{
				this.sourceButton = (Button)source;
			}
		}

		/// <summary>
		/// Clicks the recorded button with the owner's FilePath briefly set to a resource string.
		/// The default path is restored afterwards, so later clicks use it again.
		/// </summary>
		private void FilePathButton_Click(object sender, EventArgs e)
		{
			this.ownerForm.FilePath = (string)LookupText(4136);
			this.sourceButton.PerformClick();
			this.ownerForm.FilePath = (string)this.defaultFilePath;
		}

		private void RunSourceButton_Click(object sender, EventArgs e)
		{
			this.RunSourceButton(sender, false);
		}

		private void RunSourceButtonAll_Click(object sender, EventArgs e)
		{
			this.RunSourceButton(sender, true);
		}

		/// <summary>
		/// Clears ToolbarTargetValue first so the click's output replaces earlier text rather than
		/// adding to it.
		/// </summary>
		private void RunSourceButton(object sender, bool includeAll)
		{
			this.ToolbarTargetValue.Text = "";
			if (this.sourceBox != null)
			{
				// Sends the owner's path output to the local text box while the button runs and
				// the selection is processed. The caller's box is restored afterwards.
				this.ownerForm.PathLabel = this.ToolbarTargetValue;
				this.sourceButton.PerformClick();
				// includeAll is true only from RunSourceButtonAll_Click.
				this.ownerForm.ProcessSelection(false, includeAll);
				this.ownerForm.PathLabel = this.sourceBox;
			}
			else
			{
				this.sourceButton.PerformClick();
			}
		}

		private void ListActionButton_Click(object sender, EventArgs e)
		{
			this.RunListAction(sender, false);
		}

		private void ListActionAllButton_Click(object sender, EventArgs e)
		{
			this.RunListAction(sender, true);
		}

		private void CopyFilesButton_Click(object sender, EventArgs e)
		{
			this.CopyListedFiles(sender, true, false, false);
		}

		private void CopyFilesWithRelatedButton_Click(object sender, EventArgs e)
		{
			this.CopyListedFiles(sender, true, true, false);
		}

		private void CopyAllFilesButton_Click(object sender, EventArgs e)
		{
			this.CopyListedFiles(sender, true, true, true);
		}

		/// <summary>
		/// Clicks the recorded button to fill ToolbarTargetValue with one path per line. Each path
		/// is expanded to matching files, and each file is checked against the chosen folder. The
		/// collected messages are then shown.
		/// </summary>
		private void CopyListedFiles(object sender, bool enabled, bool includeAll, bool includeRelated)
		{
			string targetFolder = FileUtilities.FileTools.BrowseForFolder("", "");
			// An empty result from the folder browser ends the copy before any text is cleared or
			// any button is clicked.
			if (targetFolder.Length == 0)
			{
				return;
			}
			this.ToolbarTargetValue.Text = "";
			if (this.sourceBox != null)
			{
				this.ownerForm.PathLabel = this.ToolbarTargetValue;
				// Unlike RunSourceButton, no ProcessSelection call follows, so only the button's
				// own output is collected.
				this.sourceButton.PerformClick();
				this.ownerForm.PathLabel = this.sourceBox;
			}
			else
			{
				this.sourceButton.PerformClick();
			}
			string results = "";
			// CopyFilesButton passes false and false, so matching is not recursive.
			// CopyFilesWithRelatedButton and CopyAllFilesButton both pass includeAll true, so both
			// search recursively.
			bool recursive = includeAll || includeRelated;
			// Read after the click, so it holds whatever the button wrote into the text box.
			string[] lines = this.ToolbarTargetValue.Lines;
			for (int i = 0; i < lines.Length; i++)
			{
				List<string> files = FileUtilities.FileTools.ListMatchingFiles(lines[i], recursive, true);
				foreach (string file in files)
				{
					// Messages from every file across all lines are joined into one string, in
					// line order.
					results = string.Concat(results, FileUtilities.FileTools.CheckFileEmpty(file, targetFolder));
				}
			}
			// The target folder is opened before the messages are reported, even when results is
			// empty.
			Workspace2.Open(targetFolder);
			ErrorLogger.ReportNoStack(results);
		}
	}
}
