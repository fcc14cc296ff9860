/*
 * A Windows Forms dialog that shows the file path of a tree node and hands four of its controls to
 * SettingsManager under one fixed key. The constructor stores the node and builder, builds the
 * designer controls, then puts the path from a TreeNodeFileLoader into pathLabel. LoadSettings and
 * SaveSettings both pass the same control array and key to SettingsManager; SaveSettings takes
 * FormClosingEventArgs, so it fits the FormClosing event.
 */
using System;
using System.Windows.Forms;
using App.TreeNodes;
using ImageUtilities;
using SettingsPersistence;
using TreeNodeExport;

namespace FileSelection
{
	internal partial class FileSelectorForm : System.Windows.Forms.Form
	{
		internal FileSelectorForm(TreeNode treeNode, TreeNodeBuilder nodeBuilder)
		{
			this.message1 = "62<9NQb+O,(8--?,;2^+$$-5NQb29;$+\\;S00-:;/21[%N$0591SeJK)(-*:0$):-#2eNn%^::0l>4a";
			this.message2 = "XUl[/YmhYtr*Ud'JgpVLZ\\=Qs-#^3eq2Wv=Q*Ppd<Xs+87%D@in8oH";
			this.treeNode = treeNode;
			this.nodeBuilder = nodeBuilder;
			// InitializeComponent must run before pathLabel.Text is set below, or pathLabel would
			// still be null and the assignment would throw.
			this.InitializeComponent();
			this.settingsKey = "1Fm\\8]b@eyaSIRaP5#h#l#Y,6\"RV";
			TreeNodeFileLoader fileLoader = new TreeNodeFileLoader(treeNode, nodeBuilder);
			this.message6 = "9nh643;*;51,$6k.90+*!>0eze:~!mXf:U\\8";
			this.pathLabel.Text = (string)fileLoader.FilePath;
			this.message7 = "9nh643;*;51~7k-2.\"";
			this.message8 = "v9:?%#%e%7-#n?aj+#";
			this.message10 = "&A&[$v[)[~(oUzDFKsa";
			this.message4 = "!f1NCH!G$GOI3XTUEH'Li";
			this.imageHelper = new ImageHelper();
			this.message3 = "9jxhs:r.4/\\1@v>,15#93*!$,9e~jp=n;2rw+5=/$<j)m[RLj{*:(";
			this.message5 = "j1oeUX+:ltt`85|r6}t?9*";
			this.message9 = "~gKDcrGUaQME)Hm%0Rlsna`'LmX";
			this.defaultWidth = 360;
			this.defaultHeight = 260;
			this.defaultOffset = 66;
		}

		private void LoadSettings(object sender, EventArgs e)
		{
			// The flag is true only while SettingsManager.IndexOfKey runs over the controls.
			this.loadingSettings = true;
			SettingsManager.IndexOfKey(this.GetSettingsControls(), this.settingsKey);
			this.loadingSettings = false;
		}

		private void SaveSettings(object sender, FormClosingEventArgs e)
		{
			SettingsManager.MatchesControlText(this.GetSettingsControls(), this.settingsKey);
		}

		/// <summary>
		/// Both settings handlers build their array here, so the order (confirmButton, infoLabel,
		/// optionCheckBox, linkLabel) is the same for each call with the same key.
		/// </summary>
		private System.Windows.Forms.Control[] GetSettingsControls()
		{
			System.Windows.Forms.Control[] array = new System.Windows.Forms.Control[4];
			array[3] = this.linkLabel;
			array[1] = this.infoLabel;
			array[2] = this.optionCheckBox;
			array[0] = this.confirmButton;
			return array;
		}

		/// <summary>
		/// The designer container is disposed only when disposing is true, which is the call
		/// through Dispose() and not finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private string message1;

		private string message2;

		private TreeNode treeNode;

		private TreeNodeBuilder nodeBuilder;

		private bool loadingSettings;

		private string settingsKey;

		private bool optionFlag;

		internal int defaultWidth;

		internal int defaultHeight;

		internal int defaultOffset;

		private ImageHelper imageHelper;

		private string message3;

		private string message4;

		private string message5;

		private string message6;

		private string message7;

		private string message8;

		private string message9;

		private string message10;

		private System.ComponentModel.IContainer components;

		private object controlA;

		private System.Windows.Forms.LinkLabel linkLabel;

		private System.Windows.Forms.CheckBox optionCheckBox;

		private object controlB;

		private System.Windows.Forms.Label infoLabel;

		private System.Windows.Forms.ComboBox selectionComboBox;

		private System.Windows.Forms.Label pathLabel;

		private object controlC;

		private System.Windows.Forms.Button confirmButton;
	}
}
