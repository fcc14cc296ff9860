using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SheetFoil
{
	partial class SheetFoilAdder_all_files
	{
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button btn_select_all_foil_files;
		private Label lbl_written_by;
		private Label lbl_copyrights;
		private Label lbl_selected_root_folder;
		private Label lbl_promo;
		private string str_active_part_path;
		private bool bool_error_making_file_in_folder;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btn_select_all_foil_files = new Button();
			this.lbl_promo = new Label();
			this.lbl_copyrights = new Label();
			this.lbl_written_by = new Label();
			this.lbl_selected_root_folder = new Label();
			this.SuspendLayout();
			// 
			// btn_select_all_foil_files
			// 
			this.btn_select_all_foil_files.BackColor = Color.FromArgb(180, 250, 180);
			this.btn_select_all_foil_files.FlatStyle = FlatStyle.Flat;
			this.btn_select_all_foil_files.Location = new Point(323, 198);
			this.btn_select_all_foil_files.Name = Localization.StringTable.GetString(386);
			this.btn_select_all_foil_files.Size = new Size(95, 26);
			this.btn_select_all_foil_files.TabIndex = 90;
			this.btn_select_all_foil_files.Text = Localization.StringTable.GetString(3816);
			this.btn_select_all_foil_files.UseVisualStyleBackColor = false;
			this.btn_select_all_foil_files.Click += new EventHandler(this.btn_select_all_foil_files_Click);
			// 
			// lbl_promo
			// 
			this.lbl_promo.AutoSize = true;
			this.lbl_promo.Font = new Font(Localization.StringTable.GetString(1166), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lbl_promo.ForeColor = Color.Red;
			this.lbl_promo.Location = new Point(20, 25);
			this.lbl_promo.Name = Localization.StringTable.GetString(2080);
			this.lbl_promo.Size = new Size(357, 14);
			this.lbl_promo.TabIndex = 91;
			this.lbl_promo.Text = Localization.StringTable.GetString(131636);
			// 
			// lbl_copyrights
			// 
			this.lbl_copyrights.AutoSize = true;
			this.lbl_copyrights.Font = new Font(Localization.StringTable.GetString(1166), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lbl_copyrights.ForeColor = Color.Red;
			this.lbl_copyrights.Location = new Point(20, 67);
			this.lbl_copyrights.Name = Localization.StringTable.GetString(70);
			this.lbl_copyrights.Size = new Size(413, 14);
			this.lbl_copyrights.TabIndex = 92;
			this.lbl_copyrights.Text = Localization.StringTable.GetString(131700);
			// 
			// lbl_written_by
			// 
			this.lbl_written_by.AutoSize = true;
			this.lbl_written_by.Font = new Font(Localization.StringTable.GetString(1166), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lbl_written_by.ForeColor = Color.Red;
			this.lbl_written_by.Location = new Point(20, 109);
			this.lbl_written_by.Name = Localization.StringTable.GetString(1534);
			this.lbl_written_by.Size = new Size(413, 14);
			this.lbl_written_by.TabIndex = 93;
			this.lbl_written_by.Text = Localization.StringTable.GetString(131764);
			// 
			// lbl_selected_root_folder
			// 
			this.lbl_selected_root_folder.AutoSize = true;
			this.lbl_selected_root_folder.Font = new Font(Localization.StringTable.GetString(1166), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lbl_selected_root_folder.ForeColor = Color.Red;
			this.lbl_selected_root_folder.Location = new Point(20, 150);
			this.lbl_selected_root_folder.Name = Localization.StringTable.GetString(1336);
			this.lbl_selected_root_folder.Size = new Size(343, 14);
			this.lbl_selected_root_folder.TabIndex = 94;
			this.lbl_selected_root_folder.Text = Localization.StringTable.GetString(131826);
			// 
			// SheetFoilAdder_all_files
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(240, 249, 255);
			this.ClientSize = new Size(457, 251);
			this.Controls.Add(this.lbl_selected_root_folder);
			this.Controls.Add(this.lbl_written_by);
			this.Controls.Add(this.lbl_copyrights);
			this.Controls.Add(this.lbl_promo);
			this.Controls.Add(this.btn_select_all_foil_files);
			this.MaximizeBox = false;
			this.Name = Localization.StringTable.GetString(131882);
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Localization.StringTable.GetString(131906);
			this.Load += new EventHandler(this.SheetFoilAdder_all_files_Load);
			this.FormClosing += new FormClosingEventHandler(this.SheetFoilAdder_all_files_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
