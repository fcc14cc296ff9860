/*
 * A WinForms dialog that works on one SolidWorks model document, taken from the caller or from the
 * session's active document. On load it ticks a checkbox from a stored flag and passes a fixed
 * list of five controls, with a settings key, to SettingsManager; on closing it passes the same
 * list and key again. When first shown it resets pressOnce and calls RebuildAfterBOMMove. A small
 * panel is placed to the right of pathBox, then moved in ten blocking steps toward destinationBox,
 * whose text it then takes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Diagnostics;
using AppHelpers;
using BinderServices;
using SettingsStore;
using ValueComparison;

namespace ModelDocToolbar
{
	internal partial class ToolbarForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Field initializers run before the constructor body, so all these resource strings are
		/// resolved when the form is created, before InitializeComponent.
		/// </summary>
		private string text1 = ResolveResourceToken(33550);
		private string text2 = ResolveResourceToken(33666);
		private string text3 = ResolveResourceToken(33758);
		private string text4 = ResolveResourceToken(33850);
		private string text5 = ResolveResourceToken(33918);
		private string text6 = ResolveResourceToken(34010);
		private string text7 = ResolveResourceToken(34078);
		private string text8 = ResolveResourceToken(34234);
		private string text9 = ResolveResourceToken(34302);
		private string text10 = ResolveResourceToken(26826);
		private string text11 = ResolveResourceToken(34370);
		private string text12 = ResolveResourceToken(34438);
		private string text13 = ResolveResourceToken(34570);
		private string text14 = ResolveResourceToken(34622);
		private string text15 = ResolveResourceToken(34738);
		private string text16 = ResolveResourceToken(18198);
		private string text17 = ResolveResourceToken(34894);
		private string text18 = ResolveResourceToken(35050);
		private System.ComponentModel.IContainer components;
		private object formItem1;
		private object formItem2;
		private System.Windows.Forms.Control TableLabel;
		private System.Windows.Forms.Control ButtonsGroup;
		private System.Windows.Forms.Control LogBox;
		private object formItem3;
		private System.Windows.Forms.Control OptionsGroup;
		private System.Windows.Forms.CheckBox flagCheckBox;
		private System.Windows.Forms.Control destinationBox;
		private System.Windows.Forms.Control target;
		private object formItem4;
		private System.Windows.Forms.Control pathBox;
		private System.Windows.Forms.Control StatusControl;
		private object formItem5;
		private object formItem6;
		private System.Windows.Forms.Control pnlLogMove;
		private string text19 = ResolveResourceToken(35142);
		private string text20 = ResolveResourceToken(35210);
		private string text21 = ResolveResourceToken(29202);
		private string text22 = ResolveResourceToken(35534);
		private string text23 = ResolveResourceToken(35602);
		private string text24 = ResolveResourceToken(35782);
		private string text25 = ResolveResourceToken(35938);
		private string text26 = ResolveResourceToken(36118);
		private string text27 = ResolveResourceToken(36362);
		private string text28 = ResolveResourceToken(36478);
		private string text29 = ResolveResourceToken(36594);
		private string text30 = ResolveResourceToken(36710);
		private string text31 = ResolveResourceToken(36826);
		private string text32 = ResolveResourceToken(36942);
		private string text33 = ResolveResourceToken(37034);
		private string text34 = ResolveResourceToken(37126);
		private string text35 = ResolveResourceToken(37178);
		private string text36 = ResolveResourceToken(37246);
		private string text37 = ResolveResourceToken(37490);
		private string text38 = ResolveResourceToken(37558);
		private string text39 = ResolveResourceToken(37650);
		private string text40 = ResolveResourceToken(37766);
		private string text41 = ResolveResourceToken(37818);
		private string text42 = ResolveResourceToken(37886);
		private string text43 = ResolveResourceToken(37938);
		private string text44 = ResolveResourceToken(38030);
		private string text45 = ResolveResourceToken(38146);
		private string text46 = ResolveResourceToken(38214);
		private string text47 = ResolveResourceToken(38242);
		private string text48 = ResolveResourceToken(38270);
		private string text49 = ResolveResourceToken(38322);
		private string text50 = ResolveResourceToken(38518);
		private string text51 = ResolveResourceToken(38610);
		private string text52 = ResolveResourceToken(38638);
		private string text53 = ResolveResourceToken(38690);
		private string text54 = ResolveResourceToken(38822);
		private string text55 = ResolveResourceToken(38874);
		private string text56 = ResolveResourceToken(39070);
		private string text57 = ResolveResourceToken(39162);
		private string text58 = ResolveResourceToken(39214);
		private string text59 = ResolveResourceToken(39306);
		private string text60 = ResolveResourceToken(39462);
		private string text61 = ResolveResourceToken(39514);
		private string text62 = ResolveResourceToken(39566);
		private string settingsKey = ResolveResourceToken(39890);
		private bool isLoading;
		private SolidWorks.Interop.sldworks.ModelDoc2 swModel;
		private object stateItem1;
		private object stateItem2;
		private System.Collections.Generic.List<string> fileList;
		private string logMsg = "";
		private string infoText = "";
		private string resultText = "";
		private string lastText = "";
		private object stateItem3;
		private bool pressOnce = true;
		private WeldmentTools.WeldmentForm lastDialog;
		private int pnlStartLeft;
		private int pnlStartTop;

		/// <summary>
		/// Releases the designer container only when c is true, which is a Dispose call rather than
		/// finalization, then defers to the base form.
		/// </summary>
		protected override void Dispose(bool c)
		{
			if (c && System.Runtime.CompilerServices.RuntimeHelpers.Equals(this.components, null) == false)
			{
				this.components.Dispose();
			}
			base.Dispose(c);
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		internal ToolbarForm(SolidWorks.Interop.sldworks.ModelDoc2 Model)
		{
			// InitializeComponent has to run first, because it creates the controls that
			// PrepareForm and the load handler use.
			this.InitializeComponent();
			this.PrepareForm();
			this.swModel = Model;
			// A null Model falls back to the session's ActiveDoc, but only when a document is
			// active; if neither is present, swModel stays null.
			if (this.swModel == null && SolidWorksSessionManager.GetActiveDocument() != null)
			{
				this.swModel = (SolidWorks.Interop.sldworks.ModelDoc2)((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksSessionManager.SolidWorksApp).ActiveDoc;
			}
		}

		private static string ResolveResourceToken(int token)
		{
			return Resources.ResourceLookup.GetString(token);
		}

		private void Form_Load(System.Object sender, System.EventArgs e)
		{
			// isLoading is true only while this handler runs, and it goes back to false after
			// UpdateControls.
			this.isLoading = true;
			this.flagCheckBox.Checked = Factories.SettingsStore2.IsFlagSet();
			SettingsManager.CountMatchingItems(this.SettingsControls, this.settingsKey);
			ShellHelper.SetEnabled(this.FindForm(), true);
			this.UpdateControls();
			this.isLoading = false;
		}

		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			SettingsManager.MatchesControlValue(this.SettingsControls, this.settingsKey);
		}
		/// <summary>
		/// Each get builds a new array in a fixed order, so Form_Load and Form_FormClosing both
		/// pass SettingsManager the same five controls in the same positions.
		/// </summary>
		private System.Windows.Forms.Control[] SettingsControls
		{
			get
			{
				Control[] controls = new Control[5];
				controls[0] = this.TableLabel;
				controls[1] = this.ButtonsGroup;
				controls[2] = this.LogBox;
				controls[3] = this.OptionsGroup;
				controls[4] = this.StatusControl;
				return controls;
			}
		}
		/// <summary>
		/// Returns one of two resource strings, chosen by TextFileHelper.EqualsIgnoreCase applied
		/// to target's current text.
		/// </summary>
		private string TargetCaption
		{
			get
			{
				if (TextFileHelper.EqualsIgnoreCase(this.target.Text))
				{
					return ResolveResourceToken(4136);
				}
				return ResolveResourceToken(32024);
			}
		}

		private void CloseLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The two links differ only in the flag passed to Closethis: false here, true for
			// AcceptLink.
			this.Closethis(false);
		}

		private void AcceptLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Closethis(true);
		}

		private void Form1_Shown(System.Object sender, System.EventArgs e)
		{
			// pressOnce is reset every time the Shown event fires, just before the rebuild runs.
			this.pressOnce = true;
			this.RebuildAfterBOMMove();
		}

		private void ShowPanel(System.Object sender, System.EventArgs e)
		{
			// The start point is 15 pixels past the right edge of pathBox's client area, level
			// with its top; for example, Left 20 and width 200 give 235. MovePanelLink reads these
			// stored values, so this handler must run first, or the animation starts from 0,0.
			this.pnlStartLeft = this.pathBox.Left + this.pathBox.ClientRectangle.Width + 15;
			this.pnlStartTop = this.pathBox.Top;
			this.pnlLogMove.Left = this.pnlStartLeft;
			this.pnlLogMove.Top = this.pnlStartTop;
			this.pnlLogMove.Visible = true;
		}

		private void BrowseLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The dialog opens at the right edge of this form and stays on top; if it is
			// cancelled, pathBox and lastDialog stay as they were.
			WeldmentTools.WeldmentForm dialog = new WeldmentTools.WeldmentForm(3);
			dialog.TopMost = true;
			dialog.Left = this.Left + this.Width;
			if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			this.pathBox.Text = dialog.GetResultText();
			// After OK, a new WeldmentForm(3) is stored in lastDialog, and pathBox already holds
			// the result text by the time RunDialog is called.
			this.lastDialog = new WeldmentTools.WeldmentForm(3);
			this.RunDialog();
		}

		private void MovePanelLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Integer division splits the distance into ten equal steps and truncates toward zero;
			// for example, a gap of 105 gives 10 and a gap of -25 gives -2.
			int stepLeft = Convert.ToInt32((this.destinationBox.Left - this.pnlStartLeft) / 10);
			int stepTop = Convert.ToInt32((this.destinationBox.Top - this.pnlStartTop) / 10);
			this.pnlLogMove.BringToFront();
			// Steps 0 to 9 are drawn, so the last frame sits one step short of the target: with a
			// start of 200 and a step of 10, the panel ends at 290, not 300.
			for (int step = 0; step < 10; step++)
			{
				this.pnlLogMove.Left = this.pnlStartLeft + Convert.ToInt32(step * stepLeft);
				this.pnlLogMove.Top = this.pnlStartTop + Convert.ToInt32(step * stepTop);
				// The loop blocks the UI thread for about 150 ms in total, so Refresh is needed to
				// force each frame to paint while the message loop cannot run.
				System.Threading.Thread.Sleep(15);
				this.Refresh();
			}
			// Once the animation ends, the panel is hidden and its text is copied into
			// destinationBox.
			this.pnlLogMove.Visible = false;
			this.destinationBox.Text = this.pnlLogMove.Text;
		}
	}
}
