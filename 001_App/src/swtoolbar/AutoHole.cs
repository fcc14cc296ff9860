/*
 * A small fixed tool window with two text boxes and a row of image buttons opens at the mouse
 * pointer and stays on top. Most buttons carry a DialogResult, which closes the form when it is
 * shown modally. btndrill and btnclose also set SelectedOption in their Click handlers, so a
 * caller can read it after ShowDialog returns. Hovering a button swaps the caption to that
 * button's text, and leaving restores it. btnhelp switches SecondTextBox between locked and
 * editable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace swtoolbar
{
	public class AutoHole : System.Windows.Forms.Form
    {
		private string Tooltiptext_0 = GetResourceString(298370);

		private string Tooltiptext_1 = GetResourceString(298422);

		private string Tooltiptext_2 = GetResourceString(298474);

		private string Tooltiptext_3 = GetResourceString(298526);

		private string Tooltiptext_4 = GetResourceString(298554);

		private string fontName = GetResourceString(17192);

		private string Tooltiptext_6 = GetResourceString(17248);

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.Label Label1;

		private System.Windows.Forms.Label Label2;

		internal System.Windows.Forms.TextBox FirstTextBox;

		internal System.Windows.Forms.TextBox SecondTextBox;

		private System.Windows.Forms.Label Label4;

		private System.Windows.Forms.Label Label3;

		private System.Windows.Forms.Button btncancel;

		private System.Windows.Forms.Button btndrill;

		private System.Windows.Forms.ToolTip ToolTip1;

		private System.Windows.Forms.Button btnhelp;

		private System.Windows.Forms.Button btnclose;

		private string Tooltiptext_7 = GetResourceString(298582);

		private string Tooltiptext_8 = GetResourceString(298650);

		private string Tooltiptext_9 = GetResourceString(298702);

		private string Tooltiptext_10 = GetResourceString(298754);

		private string Tooltiptext_11 = GetResourceString(298822);

		/// <summary>
		/// Stays 0 unless btndrill (1) or btnclose (2) is clicked. Both return DialogResult.No, so
		/// this field is the only way to tell them apart.
		/// </summary>
		internal int SelectedOption;

		/// <summary>
		/// Kept in step with SecondTextBox.ReadOnly, and btnhelp_Click flips the two together.
		/// </summary>
		private bool secondBoxLocked = true;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoHole));
			this.button1 = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.FirstTextBox = new System.Windows.Forms.TextBox();
			this.SecondTextBox = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.btncancel = new System.Windows.Forms.Button();
			this.btndrill = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnhelp = new System.Windows.Forms.Button();
			this.btnclose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(48970));
			this.button1.Location = new System.Drawing.Point(180, 4);
			this.button1.Name = GetResourceString(49000);
			this.button1.Size = new System.Drawing.Size(23, 23);
			this.button1.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.button1, this.Tooltiptext_6);
			this.button1.UseVisualStyleBackColor = true;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font(this.fontName, 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
			this.Label1.Location = new System.Drawing.Point(7, 34);
			this.Label1.Name = GetResourceString(24);
			this.Label1.Size = new System.Drawing.Size(12, 12);
			this.Label1.TabIndex = 1;
			this.Label1.Text = GetResourceString(106928);
			this.ToolTip1.SetToolTip(this.Label1, this.Tooltiptext_4);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font(this.fontName, 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
			this.Label2.Location = new System.Drawing.Point(113, 34);
			this.Label2.Name = GetResourceString(48);
			this.Label2.Size = new System.Drawing.Size(12, 12);
			this.Label2.TabIndex = 2;
			this.Label2.Text = GetResourceString(224340);
			this.ToolTip1.SetToolTip(this.Label2, this.Tooltiptext_3);
			// 
			// FirstTextBox
			// 
			this.FirstTextBox.Location = new System.Drawing.Point(24, 31);
			this.FirstTextBox.Name = GetResourceString(298170);
			this.FirstTextBox.Size = new System.Drawing.Size(60, 21);
			this.FirstTextBox.TabIndex = 3;
			this.FirstTextBox.Text = GetResourceString(25894);
			this.ToolTip1.SetToolTip(this.FirstTextBox, this.Tooltiptext_2);
			// 
			// SecondTextBox
			// 
			this.SecondTextBox.Location = new System.Drawing.Point(130, 31);
			this.SecondTextBox.Name = GetResourceString(298188);
			this.SecondTextBox.ReadOnly = true;
			this.SecondTextBox.Size = new System.Drawing.Size(60, 21);
			this.SecondTextBox.TabIndex = 4;
			this.SecondTextBox.Text = GetResourceString(7740);
			this.ToolTip1.SetToolTip(this.SecondTextBox, this.Tooltiptext_1);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(90, 34);
			this.Label4.Name = GetResourceString(112);
			this.Label4.Size = new System.Drawing.Size(17, 12);
			this.Label4.TabIndex = 5;
			this.Label4.Text = GetResourceString(25532);
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(196, 34);
			this.Label3.Name = GetResourceString(658);
			this.Label3.Size = new System.Drawing.Size(17, 12);
			this.Label3.TabIndex = 6;
			this.Label3.Text = GetResourceString(25532);
			// 
			// btncancel
			// 
			this.btncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btncancel.FlatAppearance.BorderSize = 0;
			this.btncancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btncancel.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(298200));
			this.btncancel.Location = new System.Drawing.Point(53, 4);
			this.btncancel.Name = GetResourceString(214860);
			this.btncancel.Size = new System.Drawing.Size(23, 23);
			this.btncancel.TabIndex = 8;
			this.ToolTip1.SetToolTip(this.btncancel, this.Tooltiptext_9);
			this.btncancel.UseVisualStyleBackColor = true;
			this.btncancel.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.btncancel.MouseEnter += new System.EventHandler(this.btncancel_MouseEnter);
			// 
			// btndrill
			// 
			this.btndrill.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btndrill.FlatAppearance.BorderSize = 0;
			this.btndrill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btndrill.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(298230));
			this.btndrill.Location = new System.Drawing.Point(24, 4);
			this.btndrill.Name = GetResourceString(298260);
			this.btndrill.Size = new System.Drawing.Size(23, 23);
			this.btndrill.TabIndex = 9;
			this.ToolTip1.SetToolTip(this.btndrill, this.Tooltiptext_11);
			this.btndrill.UseVisualStyleBackColor = true;
			this.btndrill.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.btndrill.Click += new System.EventHandler(this.btndrill_Click);
			this.btndrill.MouseEnter += new System.EventHandler(this.btndrill_MouseEnter);
			// 
			// btnhelp
			// 
			this.btnhelp.FlatAppearance.BorderSize = 0;
			this.btnhelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnhelp.Font = new System.Drawing.Font(this.fontName, 10.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
			this.btnhelp.ForeColor = System.Drawing.Color.Green;
			this.btnhelp.Location = new System.Drawing.Point(82, 4);
			this.btnhelp.Name = GetResourceString(298278);
			this.btnhelp.Size = new System.Drawing.Size(23, 23);
			this.btnhelp.TabIndex = 10;
			this.btnhelp.Text = GetResourceString(298296);
			this.ToolTip1.SetToolTip(this.btnhelp, this.Tooltiptext_0);
			this.btnhelp.UseVisualStyleBackColor = true;
			this.btnhelp.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.btnhelp.Click += new System.EventHandler(this.btnhelp_Click);
			this.btnhelp.MouseEnter += new System.EventHandler(this.btnhelp_MouseEnter);
			// 
			// btnclose
			// 
			this.btnclose.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnclose.FlatAppearance.BorderSize = 0;
			this.btnclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnclose.Image = (System.Drawing.Image)resources.GetObject(GetResourceString(298302));
			this.btnclose.Location = new System.Drawing.Point(1, 4);
			this.btnclose.Name = GetResourceString(298332);
			this.btnclose.Size = new System.Drawing.Size(23, 23);
			this.btnclose.TabIndex = 11;
			this.ToolTip1.SetToolTip(this.btnclose, this.Tooltiptext_7);
			this.btnclose.UseVisualStyleBackColor = true;
			this.btnclose.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
			this.btnclose.MouseEnter += new System.EventHandler(this.btnclose_MouseEnter);
			// 
			// AutoHole
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(216, 58);
			this.Controls.Add(this.btnclose);
			this.Controls.Add(this.btnhelp);
			this.Controls.Add(this.btndrill);
			this.Controls.Add(this.btncancel);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.SecondTextBox);
			this.Controls.Add(this.FirstTextBox);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = GetResourceString(298350);
			this.Opacity = 0.7;
			this.ShowIcon = false;
			this.Text = this.Tooltiptext_10;
			this.Load += new System.EventHandler(this.AutoHole_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public AutoHole()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Every id is looked up in the shared string table, including the resource names passed to
		/// GetObject.
		/// </summary>
		private static string GetResourceString(int id)
		{
			return StringResources.StringTable.GetString(id);
		}

		private void btndrill_Click(object sender, EventArgs e)
		{
			this.SelectedOption = 1;
		}

		private void btnclose_Click(object sender, EventArgs e)
		{
			this.SelectedOption = 2;
		}

		private void AutoHole_Load(object sender, EventArgs e)
		{
			// Location is the top-left corner, so subtracting the height puts the form's bottom
			// edge at the pointer. For example, a pointer at (500,400) with height 80 gives
			// (500,320).
			Point location = Control.MousePosition;
			location.Y = location.Y - this.Size.Height;
			this.Location = location;
			this.TopMost = true;
			this.TopLevel = true;
		}

		private void btndrill_MouseEnter(object sender, EventArgs e)
		{
			this.Text = Tooltiptext_11;
		}

		/// <summary>
		/// Shared by all four hover buttons, it restores the caption set in InitializeComponent.
		/// </summary>
		private void button_MouseLeave(object sender, EventArgs e)
		{
			this.Text = Tooltiptext_10;
		}

		private void btncancel_MouseEnter(object sender, EventArgs e)
		{
			this.Text = Tooltiptext_9;
		}

		private void btnhelp_Click(object sender, EventArgs e)
		{
			if (this.secondBoxLocked)
			{
				this.secondBoxLocked = false;
				this.btnhelp.FlatStyle = FlatStyle.Flat;
				this.SecondTextBox.ReadOnly = false;
			}
			else
			{
				// Relocking discards anything typed and resets the default text.
				this.secondBoxLocked = true;
				this.btnhelp.FlatStyle = FlatStyle.Popup;
				this.SecondTextBox.Text = GetResourceString(7740);
				this.SecondTextBox.ReadOnly = true;
			}
		}

		private void btnhelp_MouseEnter(object sender, EventArgs e)
		{
			this.Text = Tooltiptext_8;
		}

		private void btnclose_MouseEnter(object sender, EventArgs e)
		{
			this.Text = Tooltiptext_7;
		}
	}
}
