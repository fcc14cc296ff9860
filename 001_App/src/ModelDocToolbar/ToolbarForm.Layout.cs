// The pieces of ModelDocToolbar.ToolbarForm that the first commit lacks (layout and the steps its handlers call),
// written from the form's fields and handlers.
using System.Drawing;
using System.Windows.Forms;

namespace ModelDocToolbar
{
	internal partial class ToolbarForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			LinkLabel closeLink = new LinkLabel();
			LinkLabel acceptLink = new LinkLabel();
			LinkLabel browseLink = new LinkLabel();
			LinkLabel movePanelLink = new LinkLabel();
			Button showPanelButton = new Button();
			this.formItem1 = closeLink;
			this.formItem2 = acceptLink;
			this.formItem3 = browseLink;
			this.formItem4 = movePanelLink;
			this.formItem5 = showPanelButton;
			this.formItem6 = new Label();
			this.TableLabel = new Label();
			this.ButtonsGroup = new GroupBox();
			this.LogBox = new TextBox { Multiline = true, ReadOnly = true };
			this.OptionsGroup = new GroupBox();
			this.flagCheckBox = new CheckBox();
			this.destinationBox = new TextBox();
			this.target = new TextBox();
			this.pathBox = new TextBox();
			this.StatusControl = new Label();
			this.pnlLogMove = new Label();
			this.SuspendLayout();
			this.TableLabel.AutoSize = true;
			this.TableLabel.Location = new Point(12, 9);
			this.TableLabel.Name = "TableLabel";
			this.TableLabel.Text = this.text2;
			this.pathBox.Location = new Point(12, 30);
			this.pathBox.Name = "pathBox";
			this.pathBox.Size = new Size(300, 23);
			browseLink.AutoSize = true;
			browseLink.Location = new Point(318, 33);
			browseLink.Name = "BrowseLink";
			browseLink.Text = this.text3;
			browseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BrowseLink_LinkClicked);
			showPanelButton.Location = new Point(12, 60);
			showPanelButton.Name = "ShowPanelButton";
			showPanelButton.Size = new Size(90, 24);
			showPanelButton.Text = this.text4;
			showPanelButton.Click += new System.EventHandler(this.ShowPanel);
			movePanelLink.AutoSize = true;
			movePanelLink.Location = new Point(110, 64);
			movePanelLink.Name = "MovePanelLink";
			movePanelLink.Text = this.text5;
			movePanelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.MovePanelLink_LinkClicked);
			this.destinationBox.Location = new Point(12, 200);
			this.destinationBox.Name = "destinationBox";
			this.destinationBox.Size = new Size(300, 23);
			this.target.Location = new Point(12, 230);
			this.target.Name = "target";
			this.target.Size = new Size(300, 23);
			this.pnlLogMove.AutoSize = true;
			this.pnlLogMove.BackColor = Color.LightYellow;
			this.pnlLogMove.Name = "pnlLogMove";
			this.pnlLogMove.Visible = false;
			this.flagCheckBox.AutoSize = true;
			this.flagCheckBox.Location = new Point(10, 20);
			this.flagCheckBox.Name = "flagCheckBox";
			this.flagCheckBox.Text = this.text6;
			this.OptionsGroup.Controls.Add(this.flagCheckBox);
			this.OptionsGroup.Location = new Point(12, 90);
			this.OptionsGroup.Name = "OptionsGroup";
			this.OptionsGroup.Size = new Size(360, 50);
			this.OptionsGroup.Text = this.text7;
			this.LogBox.Location = new Point(12, 146);
			this.LogBox.Name = "LogBox";
			this.LogBox.Size = new Size(360, 48);
			((Control)this.formItem6).Location = new Point(318, 203);
			((Control)this.formItem6).Text = this.text8;
			this.StatusControl.AutoSize = true;
			this.StatusControl.Location = new Point(12, 262);
			this.StatusControl.Name = "StatusControl";
			acceptLink.AutoSize = true;
			acceptLink.Location = new Point(10, 20);
			acceptLink.Name = "AcceptLink";
			acceptLink.Text = this.text9;
			acceptLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.AcceptLink_LinkClicked);
			closeLink.AutoSize = true;
			closeLink.Location = new Point(120, 20);
			closeLink.Name = "CloseLink";
			closeLink.Text = this.text10;
			closeLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.CloseLink_LinkClicked);
			this.ButtonsGroup.Controls.Add(acceptLink);
			this.ButtonsGroup.Controls.Add(closeLink);
			this.ButtonsGroup.Location = new Point(12, 284);
			this.ButtonsGroup.Name = "ButtonsGroup";
			this.ButtonsGroup.Size = new Size(360, 46);
			this.AutoScaleDimensions = new SizeF(7f, 15f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(390, 340);
			this.Controls.AddRange(new Control[] { this.pnlLogMove, this.TableLabel, this.pathBox, browseLink, showPanelButton, movePanelLink,
				this.OptionsGroup, this.LogBox, this.destinationBox, (Control)this.formItem6, this.target, this.StatusControl, this.ButtonsGroup });
			this.Name = "ToolbarForm";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.Form_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>The caption and the file list, before the model is known.</summary>
		private void PrepareForm()
		{
			this.Text = this.text1;
			this.fileList = new System.Collections.Generic.List<string>();
		}

		/// <summary>Shows the model's path and the target caption; without a model the buttons are off.</summary>
		private void UpdateControls()
		{
			this.pathBox.Text = this.swModel == null ? "" : this.swModel.GetPathName();
			this.StatusControl.Text = this.TargetCaption;
			this.ButtonsGroup.Enabled = this.swModel != null;
		}

		/// <summary>Closes the form, with OK when accepted.</summary>
		private void Closethis(bool accept)
		{
			this.DialogResult = accept ? DialogResult.OK : DialogResult.Cancel;
			this.Close();
		}

		/// <summary>Rebuilds the model once per showing (pressOnce), after the BOM was moved.</summary>
		private void RebuildAfterBOMMove()
		{
			if (!this.pressOnce || this.swModel == null)
			{
				return;
			}
			this.pressOnce = false;
			this.swModel.EditRebuild3();
		}

		/// <summary>Takes the path chosen in the browse dialog into the sliding panel and the log.</summary>
		private void RunDialog()
		{
			this.pnlLogMove.Text = this.pathBox.Text;
			this.fileList.Add(this.pathBox.Text);
			this.logMsg = this.logMsg + this.pathBox.Text + System.Environment.NewLine;
			this.LogBox.Text = this.logMsg;
		}
	}
}
