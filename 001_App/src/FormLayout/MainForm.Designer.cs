namespace FormLayout
{
	/// <summary>
	/// The layout, written from the helpers of MainForm.cs: a table layout filling the window, holding
	/// a panel with a multi-line text box for text and log display. The designer
	/// creates the three controls here, in place of the placeholders that the field initializers read.
	/// </summary>
	internal partial class MainForm
	{
		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
			richTextBox1 = new global::System.Windows.Forms.RichTextBox();
			panel1 = new global::System.Windows.Forms.Panel();
			SuspendControlLayout(tableLayoutPanel1);
			SuspendContainerLayout(panel1);
			SuspendControlLayout(this);

			AddControlTo(GetControls(tableLayoutPanel1), panel1);
			SetDock(tableLayoutPanel1, global::System.Windows.Forms.DockStyle.Fill);
			SetLocation(tableLayoutPanel1, new global::System.Drawing.Point(0, 0));
			SetControlName(tableLayoutPanel1, "tableLayoutPanel1");
			SetSize(tableLayoutPanel1, new global::System.Drawing.Size(584, 361));
			SetTabIndex(tableLayoutPanel1, 0);

			AddControlTo(GetChildControls(panel1), richTextBox1);
			SetDock(panel1, global::System.Windows.Forms.DockStyle.Fill);
			SetControlName(panel1, "panel1");
			SetTabIndex(panel1, 0);

			SetDock(richTextBox1, global::System.Windows.Forms.DockStyle.Fill);
			SetBorderStyle(richTextBox1, global::System.Windows.Forms.BorderStyle.None);
			SetMultiline(richTextBox1, true);
			SetAllowDrop(richTextBox1, true);
			SetControlName(richTextBox1, "richTextBox1");
			SetTabIndex(richTextBox1, 0);
			SetText(richTextBox1, "");

			SetAutoScaleDimensions(this, new global::System.Drawing.SizeF(6F, 12F));
			SetAutoScaleMode(this, global::System.Windows.Forms.AutoScaleMode.Font);
			SetBackColor(this, global::System.Drawing.SystemColors.Window);
			SetClientSize(this, new global::System.Drawing.Size(584, 361));
			AddControlTo(GetControls(this), tableLayoutPanel1);
			SetKeyPreview(this, true);
			SetFormName(this, "MainForm");
			SetStartPosition(this, global::System.Windows.Forms.FormStartPosition.CenterScreen);
			AddLoadHandler(this, new global::System.EventHandler(OnFormLoad));
			ResumeControlLayout(panel1, false);
			ResumeContainerLayout(tableLayoutPanel1, false);
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
	}
}
