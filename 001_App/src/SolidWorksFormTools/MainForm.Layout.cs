using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksFormTools
{
	// Layout, run action and tracked-state check of the property tool window, written from its fields and handlers (no
	// file holds them): sixteen option controls saved under settingsKey (slot 10 a multi-line text the drawing-dimension
	// dialog fills), the run button, the font-colour and drawing-dimension links, and the panel the shared toolbar form
	// docks into on Load.
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SuspendLayout();
			CheckBox[] boxes = new CheckBox[16];
			for (int i = 0; i < 16; i++)
			{
				if (i == 10)
				{
					continue;
				}
				boxes[i] = new CheckBox { AutoSize = true, Location = new Point(12 + 180 * (i % 2), 12 + 24 * (i / 2)), Name = "persistedControl" + i.ToString("00"), Text = (string)(i < 10 ? new[] { resourceText1, resourceText2, resourceText3, resourceText4, resourceText5, resourceText6, resourceText7, resourceText8, resourceText9, resourceText10 }[i] : new[] { resourceText11, resourceText12, resourceText13, resourceText14, resourceText15, resourceText16 }[i - 10]) };
				Controls.Add(boxes[i]);
			}
			persistedControl00 = boxes[0]; persistedControl01 = boxes[1]; persistedControl02 = boxes[2]; persistedControl03 = boxes[3];
			persistedControl04 = boxes[4]; persistedControl05 = boxes[5]; persistedControl06 = boxes[6]; persistedControl07 = boxes[7];
			persistedControl08 = boxes[8]; persistedControl09 = boxes[9]; persistedControl11 = boxes[11]; persistedControl12 = boxes[12];
			persistedControl13 = boxes[13]; persistedControl14 = boxes[14]; persistedControl15 = boxes[15];
			persistedControl10 = new TextBox { Location = new Point(12, 212), Multiline = true, Name = "persistedControl10", Size = new Size(350, 60) };
			control02 = new LinkLabel { AutoSize = true, Location = new Point(12, 282), Name = "control02", Text = (string)resourceText17 };
			control03 = new LinkLabel { AutoSize = true, Location = new Point(192, 282), Name = "control03", Text = (string)resourceText18 };
			control01 = new Button { Location = new Point(287, 306), Name = "control01", Size = new Size(75, 23), Text = (string)resourceText19 };
			toolbarHost = new Panel { Location = new Point(12, 340), Name = "toolbarHost", Size = new Size(350, 120) };
			control01.Click += OnActionButtonClick;
			control02.LinkClicked += OnFontColorLinkClicked;
			control03.LinkClicked += OnDrawingDimensionLinkClicked;
			Controls.AddRange(new Control[] { persistedControl10, control02, control03, control01, toolbarHost });
			ClientSize = new Size(374, 472);
			MaximizeBox = false;
			Name = "MainForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)resourceText20;
			Load += OnFormLoad;
			FormClosing += OnFormClosing;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Copies the active model's custom properties to the settings file beside it, then checks the tracked states.
		/// With no active model nothing is copied.
		/// </summary>
		private void OnRunActionClick(object sender, EventArgs e)
		{
			ModelDoc2 model = (ModelDoc2)((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp)?.ActiveDoc;
			if (model != null)
			{
				SaveCustomPropertiesToSettings(model, model.Extension.get_CustomPropertyManager(""));
			}
			RefreshTrackedStates();
		}

		/// <summary>
		/// Rebuilds the state's drawing (Tag) while its model (Label) is still open, so the views placed from it show the
		/// model's current shape.
		/// </summary>
		private void CheckTrackedState(StateTracking.TrackedState state)
		{
			if (state.Label is IModelDoc2 model && state.Tag is IModelDoc2 drawing && !string.IsNullOrEmpty(model.GetPathName()))
			{
				drawing.ForceRebuild3(false);
			}
		}
	}
}
