using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageBatchResizer
{
	// Missing in the first commit: the form's layout, written from the fields and handlers its code uses.
	// The extension boxes and the format list hold file endings as data (the code compares them with
	// FileInfo.Extension and appends them to file names); every caption comes from the form's text fields.
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			TextBox folder = new TextBox();
			Button browseFolder = new Button();
			Label folderLabel = new Label();
			GroupBox extensions = new GroupBox();
			ComboBox format = new ComboBox();
			Label formatLabel = new Label();
			CheckBox deleteOriginal = new CheckBox();
			CheckBox keepSmaller = new CheckBox();
			TextBox quality = new TextBox();
			Label qualityLabel = new Label();
			GroupBox sizes = new GroupBox();
			RadioButton original = new RadioButton();
			RadioButton half = new RadioButton();
			RadioButton quarter = new RadioButton();
			RadioButton custom = new RadioButton();
			RadioButton maxWidthRadio = new RadioButton();
			TextBox customWidth = new TextBox();
			TextBox customHeight = new TextBox();
			TextBox maxWidth = new TextBox();
			Button convert = new Button();
			Button resize = new Button();
			CheckBox overwrite = new CheckBox();
			CheckBox nameFilter = new CheckBox();
			TextBox nameFilterText = new TextBox();
			TextBox fileName = new TextBox();
			Button browseFile = new Button();
			SuspendLayout();
			extensions.SuspendLayout();
			sizes.SuspendLayout();

			folderLabel.AutoSize = true;
			folderLabel.Location = new Point(12, 15);
			folderLabel.Text = (string)textValue02;
			folder.Location = new Point(90, 12);
			folder.Size = new Size(380, 21);
			folder.Name = "folderTextBox";
			browseFolder.Location = new Point(476, 10);
			browseFolder.Size = new Size(75, 23);
			browseFolder.Text = (string)textValue03;
			browseFolder.Click += BrowseFolderButtonClick;

			extensions.Location = new Point(12, 40);
			extensions.Size = new Size(539, 48);
			extensions.Text = (string)textValue04;
			extensions.Name = "extensionGroupBox";
			string[] endings = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif" };
			for (int i = 0; i < endings.Length; i++)
			{
				CheckBox box = new CheckBox();
				box.AutoSize = true;
				box.Location = new Point(10 + i * 85, 20);
				box.Text = endings[i];
				box.Checked = i == 0 || i == 2;
				extensions.Controls.Add(box);
			}

			formatLabel.AutoSize = true;
			formatLabel.Location = new Point(12, 100);
			formatLabel.Text = (string)textValue05;
			format.FormattingEnabled = true;
			format.Items.AddRange(new object[] { ".jpg", ".png", ".bmp", ".gif", ".tif" });
			format.Location = new Point(90, 97);
			format.Size = new Size(80, 20);
			format.Text = ".jpg";
			qualityLabel.AutoSize = true;
			qualityLabel.Location = new Point(190, 100);
			qualityLabel.Text = (string)textValue06;
			quality.Location = new Point(260, 97);
			quality.Size = new Size(40, 21);
			quality.Text = "90";
			deleteOriginal.AutoSize = true;
			deleteOriginal.Location = new Point(320, 99);
			deleteOriginal.Text = (string)textValue07;
			keepSmaller.AutoSize = true;
			keepSmaller.Location = new Point(430, 99);
			keepSmaller.Text = (string)textValue08;
			convert.Location = new Point(476, 125);
			convert.Size = new Size(75, 23);
			convert.Text = (string)textValue09;
			convert.Click += ConvertButtonClick;

			sizes.Location = new Point(12, 155);
			sizes.Size = new Size(539, 80);
			sizes.Text = (string)textValue10;
			original.AutoSize = true;
			original.Location = new Point(10, 20);
			original.Text = (string)textValue11;
			original.Checked = true;
			half.AutoSize = true;
			half.Location = new Point(110, 20);
			half.Text = (string)textValue12;
			quarter.AutoSize = true;
			quarter.Location = new Point(210, 20);
			quarter.Text = (string)textValue13;
			custom.AutoSize = true;
			custom.Location = new Point(10, 48);
			custom.Text = (string)textValue14;
			customWidth.Location = new Point(110, 46);
			customWidth.Size = new Size(50, 21);
			customWidth.Text = "800";
			customHeight.Location = new Point(170, 46);
			customHeight.Size = new Size(50, 21);
			customHeight.Text = "600";
			maxWidthRadio.AutoSize = true;
			maxWidthRadio.Location = new Point(310, 48);
			maxWidthRadio.Text = (string)textValue15;
			maxWidth.Location = new Point(430, 46);
			maxWidth.Size = new Size(50, 21);
			maxWidth.Text = "800";
			sizes.Controls.Add(original);
			sizes.Controls.Add(half);
			sizes.Controls.Add(quarter);
			sizes.Controls.Add(custom);
			sizes.Controls.Add(customWidth);
			sizes.Controls.Add(customHeight);
			sizes.Controls.Add(maxWidthRadio);
			sizes.Controls.Add(maxWidth);

			overwrite.AutoSize = true;
			overwrite.Location = new Point(12, 245);
			overwrite.Text = (string)textValue16;
			nameFilter.AutoSize = true;
			nameFilter.Location = new Point(150, 245);
			nameFilter.Text = (string)textValue17;
			nameFilterText.Location = new Point(260, 243);
			nameFilterText.Size = new Size(120, 21);
			resize.Location = new Point(476, 241);
			resize.Size = new Size(75, 23);
			resize.Text = (string)textValue18;
			resize.Click += ResizeButtonClick;

			fileName.Location = new Point(12, 275);
			fileName.Size = new Size(458, 21);
			browseFile.Location = new Point(476, 273);
			browseFile.Size = new Size(75, 23);
			browseFile.Text = (string)textValue19;
			browseFile.Click += BrowseFileButtonClick;

			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(563, 310);
			Controls.AddRange(new Control[] { folderLabel, folder, browseFolder, extensions, formatLabel, format, qualityLabel, quality,
				deleteOriginal, keepSmaller, convert, sizes, overwrite, nameFilter, nameFilterText, resize, fileName, browseFile });
			Name = "MainForm";
			Text = (string)textValue01;
			Load += EmptyEventHandler;
			extensions.ResumeLayout(false);
			extensions.PerformLayout();
			sizes.ResumeLayout(false);
			sizes.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

			folderTextBox = folder;
			control01 = browseFolder;
			extensionGroupBox = extensions;
			extensionComboBox = format;
			qualityTextBox = quality;
			deleteOriginalCheckBox = deleteOriginal;
			keepSmallerCheckBox = keepSmaller;
			originalSizeRadioButton = original;
			halfSizeRadioButton = half;
			quarterSizeRadioButton = quarter;
			customSizeRadioButton = custom;
			customWidthTextBox = customWidth;
			customHeightTextBox = customHeight;
			maxWidthTextBox = maxWidth;
			overwriteCheckBox = overwrite;
			nameFilterCheckBox = nameFilter;
			nameFilterTextBox = nameFilterText;
			fileNameTextBox = fileName;
		}

		/// <summary>
		/// Picks the folder to work on, starting at the last chosen one and keeping the choice for next time.
		/// </summary>
		private void BrowseFolderButtonClick(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			SetDialogDescription(dialog, (string)textValue02);
			object lastPath = GetLastSelectedPath(GetSettings());
			if (DirectoryExists(lastPath))
			{
				SetSelectedPath(dialog, lastPath);
			}
			if (ShowDialog4(dialog) == DialogResult.OK)
			{
				SetText(folderTextBox, GetSelectedPath(dialog));
				SetLastSelectedPath(GetSelectedPath(dialog));
			}
		}
	}
}
