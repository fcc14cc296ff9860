/*
 * Collects image files from the folder named in folderTextBox and all its subfolders, keeping
 * those whose lower-case extension matches a checked box in extensionGroupBox and, when the name
 * filter is on, whose name contains the filter text. ConvertButtonClick saves each file in the
 * format picked in extensionComboBox and may then delete the original or the larger file.
 * ResizeButtonClick sends each file through ResizeFile, which works out a target size from the
 * radio buttons and hands the work to the shared ImageProcessor in `processor`. The internal pixel
 * methods treat a pixel as blank when all three channels are at least 245; they use that test to
 * trim margins, close up gaps, or cut an image into pieces, and they save JPEG output through the
 * same processor. Fields are typed object, so nearly every framework call goes through a small
 * static method that casts its arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ImageProcessing;

namespace ImageBatchResizer
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Each textValue field gets a resource lookup result in both constructors, and this
		/// happens before InitializeComponent runs.
		/// </summary>
		private object textValue01;
		private object textValue02;
		private object textValue03;
		private object textValue04;
		private object textValue05;
		private object textValue06;
		private object textValue07;
		private object textValue08;
		/// <summary>
		/// Shared ImageProcessor. It picks the output format from a name and writes JPEG output for
		/// every conversion, resize, crop, and slice method here. Both constructors create it, and
		/// GetSelectedImageFormat creates it again if it is null.
		/// </summary>
		private object processor;
		private object textValue09;
		private object textValue10;
		private object textValue11;
		private object textValue12;
		private object textValue13;
		private object textValue14;
		private object textValue15;
		private object textValue16;
		private object textValue17;
		private object textValue18;
		private object textValue19;
		private object textValue20;
		private object textValue21;
		private object textValue22;
		private object textValue23;
		private object textValue24;
		private object textValue25;
		private object textValue26;
		private object textValue27;
		private object textValue28;
		private object textValue29;
		private object textValue30;
		private object textValue31;
		private object textValue32;
		private object textValue33;
		private object textValue34;
		private object textValue35;
		private object textValue36;
		private object textValue37;
		private object textValue38;
		private object textValue39;
		private object textValue40;
		/// <summary>
		/// Disposed by Dispose(bool) only when disposing is true and the field is not null.
		/// </summary>
		private object components;
		/// <summary>
		/// Its Text is used twice during conversion: the processor turns it into an ImageFormat,
		/// and it is appended unchanged to each source path to form the output path.
		/// </summary>
		private object extensionComboBox;
		private object control01;
		private object folderTextBox;
		private object control02;
		private object control03;
		private object control04;
		private object control05;
		private object control06;
		private object control07;
		private object control08;
		/// <summary>
		/// GetCheckedExtensions reads only the direct children of this group box. A check box
		/// nested in another container inside it is ignored.
		/// </summary>
		private object extensionGroupBox;
		/// <summary>
		/// Read only by ConvertButtonClick, and it takes effect only while keepSmallerCheckBox is
		/// clear.
		/// </summary>
		private object deleteOriginalCheckBox;
		/// <summary>
		/// When checked, every successful conversion puts exactly one of the two files on the
		/// delete list: the larger file, or the converted one when the sizes are equal.
		/// </summary>
		private object keepSmallerCheckBox;
		private object control09;
		/// <summary>
		/// Parsed with Convert.ToInt16 in both ConvertButtonClick (JPEG path only) and ResizeFile.
		/// Text that is empty or not a number throws FormatException, and a value outside
		/// -32768..32767 throws OverflowException.
		/// </summary>
		private object qualityTextBox;
		private object control10;
		/// <summary>
		/// ResizeFile tests these radio buttons in the order original, half, quarter, custom. When
		/// none of them is checked, the max-width rule applies.
		/// </summary>
		private object originalSizeRadioButton;
		private object halfSizeRadioButton;
		private object quarterSizeRadioButton;
		private object customSizeRadioButton;
		private object customHeightTextBox;
		private object customWidthTextBox;
		private object control11;
		private object control12;
		private object control13;
		/// <summary>
		/// Read only in the max-width branch of ResizeFile, as a 16-bit value. A parse failure
		/// there is swallowed, and the image keeps its original size.
		/// </summary>
		private object maxWidthTextBox;
		private object control14;
		/// <summary>
		/// When checked, ResizeFile passes only the source path to the processor. When clear, a
		/// separate target path is built next to the source.
		/// </summary>
		private object overwriteCheckBox;
		/// <summary>
		/// Turns on a case-insensitive substring match of nameFilterTextBox against each file name,
		/// without its folder.
		/// </summary>
		private object nameFilterCheckBox;
		private object nameFilterTextBox;
		private object control15;
		private object control16;
		/// <summary>
		/// Filled by BrowseFileButtonClick with the path picked in an open-file dialog.
		/// </summary>
		private object fileNameTextBox;
		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object control21;
		private object control22;
		private object control23;
		private object control24;
		private object control25;
		private object control26;
		private object control27;
		private object control28;
		private object control29;
		private object control30;
		private object control31;
		private object control32;
		private object control33;
		private object control34;
		private object control35;
		private object control36;
		private object control37;

		/// <summary>
		/// Runs RunStartupCheck, then the resource lookups, then InitializeComponent, then creates
		/// the processor. Every control field stays null until InitializeComponent has run, so no
		/// control may be touched before that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm()
		{
			RunStartupCheck();
			textValue01 = GetResourceString(190474);
			textValue02 = GetResourceString(190526);
			textValue03 = GetResourceString(190594);
			textValue04 = GetResourceString(190646);
			textValue05 = GetResourceString(190698);
			textValue06 = GetResourceString(190790);
			textValue07 = GetResourceString(190946);
			textValue08 = GetResourceString(18690);
			textValue09 = GetResourceString(190998);
			textValue10 = GetResourceString(191114);
			textValue11 = GetResourceString(191166);
			textValue12 = GetResourceString(191218);
			textValue13 = GetResourceString(191270);
			textValue14 = GetResourceString(191338);
			textValue15 = GetResourceString(191390);
			textValue16 = GetResourceString(191458);
			textValue17 = GetResourceString(191526);
			textValue18 = GetResourceString(191578);
			textValue19 = GetResourceString(191646);
			textValue20 = GetResourceString(191698);
			textValue21 = GetResourceString(191750);
			textValue22 = GetResourceString(191802);
			textValue23 = GetResourceString(109972);
			textValue24 = GetResourceString(191870);
			textValue25 = GetResourceString(191938);
			textValue26 = GetResourceString(191990);
			textValue27 = GetResourceString(192058);
			textValue28 = GetResourceString(192126);
			textValue29 = GetResourceString(192178);
			textValue30 = GetResourceString(192230);
			textValue31 = GetResourceString(192282);
			textValue32 = GetResourceString(192334);
			textValue33 = GetResourceString(192386);
			textValue34 = GetResourceString(192438);
			textValue35 = GetResourceString(192506);
			textValue36 = GetResourceString(192598);
			textValue37 = GetResourceString(192690);
			textValue38 = GetResourceString(192782);
			textValue39 = GetResourceString(192874);
			textValue40 = GetResourceString(97032);
			InitializeComponent();
			processor = new ImageProcessor();
		}

		/// <summary>
		/// Same setup as the parameterless constructor. In addition, it fills folderTextBox with
		/// the full path of folderPath when that folder exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MainForm(string folderPath)
		{
			RunStartupCheck();
			textValue01 = GetResourceString(190474);
			textValue02 = GetResourceString(190526);
			textValue03 = GetResourceString(190594);
			textValue04 = GetResourceString(190646);
			textValue05 = GetResourceString(190698);
			textValue06 = GetResourceString(190790);
			textValue07 = GetResourceString(190946);
			textValue08 = GetResourceString(18690);
			textValue09 = GetResourceString(190998);
			textValue10 = GetResourceString(191114);
			textValue11 = GetResourceString(191166);
			textValue12 = GetResourceString(191218);
			textValue13 = GetResourceString(191270);
			textValue14 = GetResourceString(191338);
			textValue15 = GetResourceString(191390);
			textValue16 = GetResourceString(191458);
			textValue17 = GetResourceString(191526);
			textValue18 = GetResourceString(191578);
			textValue19 = GetResourceString(191646);
			textValue20 = GetResourceString(191698);
			textValue21 = GetResourceString(191750);
			textValue22 = GetResourceString(191802);
			textValue23 = GetResourceString(109972);
			textValue24 = GetResourceString(191870);
			textValue25 = GetResourceString(191938);
			textValue26 = GetResourceString(191990);
			textValue27 = GetResourceString(192058);
			textValue28 = GetResourceString(192126);
			textValue29 = GetResourceString(192178);
			textValue30 = GetResourceString(192230);
			textValue31 = GetResourceString(192282);
			textValue32 = GetResourceString(192334);
			textValue33 = GetResourceString(192386);
			textValue34 = GetResourceString(192438);
			textValue35 = GetResourceString(192506);
			textValue36 = GetResourceString(192598);
			textValue37 = GetResourceString(192690);
			textValue38 = GetResourceString(192782);
			textValue39 = GetResourceString(192874);
			textValue40 = GetResourceString(97032);
			InitializeComponent();
			processor = new ImageProcessor();
			// The DirectoryInfo constructor throws ArgumentNullException for null and
			// ArgumentException for an empty string, so such an argument fails the whole form
			// construction.
			DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
			// Exists is false for a path that names a file rather than a folder, so in that case
			// the text box is left as the designer set it.
			if (PathExists(directoryInfo))
			{
				SetText(folderTextBox, GetFullName(directoryInfo));
			}
		}

		/// <summary>
		/// Returns the Text of every checked CheckBox directly inside extensionGroupBox, in child
		/// order. CollectFilesRecursive compares these strings with FileInfo.Extension lowered,
		/// which includes the dot. A box only ever matches if its text is already lower case with a
		/// leading dot, such as ".jpg".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		private ArrayList GetCheckedExtensions()
		{
			ArrayList arrayList = new ArrayList();
			// Iterates the ControlCollection by hand. The finally block below disposes the
			// enumerator the same way a foreach would.
			IEnumerator enumerator = (IEnumerator)GetChildEnumerator(GetControls(extensionGroupBox));
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					Control control = (Control)GetCurrent(enumerator);
					// GetTypeHandle ignores its argument and always returns the CheckBox handle.
					// IsSameType tests exact equality, so a control of a type derived from
					// CheckBox is skipped here.
					if (!IsSameType(control.GetType(), GetTypeFromHandle(GetTypeHandle(16777249))))
					{
						continue;
					}
					CheckBox checkBox = (CheckBox)control;
					if (IsChecked(checkBox))
					{
						// The text is stored exactly as shown; it is not trimmed or lower-cased.
						AddItem(arrayList, GetText(control));
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		private ImageFormat GetSelectedImageFormat()
		{
			// The processor is created here on first use if it does not exist yet.
			if (processor == null)
			{
				processor = new ImageProcessor();
			}
			return (ImageFormat)ConvertImageFormat(processor, GetText(extensionComboBox));
		}

		/// <summary>
		/// Builds the list of full file paths to process. A folder that does not exist gives an
		/// empty list, so both buttons then do nothing except ConvertButtonClick's closing message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ArrayList CollectFiles()
		{
			ArrayList files = new ArrayList();
			// An empty folderTextBox makes the DirectoryInfo constructor throw ArgumentException,
			// and that exception leaves the click handler.
			DirectoryInfo directoryInfo = new DirectoryInfo((string)GetText(folderTextBox));
			if (PathExists(directoryInfo))
			{
				ArrayList extensions = GetCheckedExtensions();
				CollectFilesRecursive(directoryInfo, ref files, ref extensions);
			}
			return files;
		}

		/// <summary>
		/// Walks depth first: a folder's own matching files are added before any file of its
		/// subfolders. The walk has no try/catch, so a folder that cannot be listed throws out of
		/// the whole collection, and nothing is processed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectFilesRecursive(DirectoryInfo directory, ref ArrayList files, ref ArrayList extensions)
		{
			FileInfo[] fileInfos = (FileInfo[])GetFiles4(directory);
			for (int i = 0; i < fileInfos.Length; i++)
			{
				FileInfo fileInfo = fileInfos[i];
				// FileInfo.Extension keeps the dot and returns an empty string for a name without
				// one. For "Photo.JPG" this gives ".jpg".
				string extension = (string)ToLowerText(GetExtension(fileInfo));
				// The extension list is rebuilt from the check boxes for every file, so checked
				// boxes are read once per file during the walk.
				if (!ListContains(GetCheckedExtensions(), extension))
				{
					continue;
				}
				// With the filter off, every file that passed the extension test is added.
				if (!IsChecked(nameFilterCheckBox))
				{
					AddItem(files, GetFullName(fileInfo));
				}
				else if (IndexOfText(ToLowerText(GetName(fileInfo)), ToLowerText(GetText(nameFilterTextBox))) != -1)
				{
					AddItem(files, GetFullName(fileInfo));
				}
			}
			// Subfolders are visited after the files of the current folder, in the order
			// GetDirectories returns them.
			DirectoryInfo[] subdirectories = (DirectoryInfo[])GetSubdirectories(directory);
			for (int j = 0; j < subdirectories.Length; j++)
			{
				DirectoryInfo subdirectory = subdirectories[j];
				CollectFilesRecursive(subdirectory, ref files, ref extensions);
			}
		}

		/// <summary>
		/// Converts every collected file, then deletes the files put on the delete list, then shows
		/// one message. Deletion happens only after the loop finishes. Any exception from loading
		/// or saving leaves the handler: files already written stay, nothing is deleted, and no
		/// message appears.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConvertButtonClick(object sender, EventArgs e)
		{
			ArrayList files = CollectFiles();
			ArrayList filesToDelete = new ArrayList();
			// The format is worked out once for the whole batch from the combo box text, before
			// the loop.
			ImageFormat imageFormat = GetSelectedImageFormat();
			IEnumerator enumerator = (IEnumerator)GetListEnumerator(files);
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					object file = GetCurrent(enumerator);
					// The output path is the full source path with the combo text appended. For
					// "C:\p\a.png" and ".jpg" it is "C:\p\a.png.jpg", so the source is never
					// overwritten.
					string target = (string)ConcatStrings(file.ToString(), GetText(extensionComboBox));
					// A Bitmap built from a path keeps the file open until it is disposed, which
					// is why the image is disposed before the size comparison and the deletions.
					Bitmap image = new Bitmap(file.ToString());
					// When the lower-cased combo text equals one resource string, the processor
					// saves the bitmap with the parsed quality. Any other text goes through
					// Image.Save in the precomputed format.
					if (StringEquals(ToLowerText(GetText(extensionComboBox)), GetResourceString(23570)))
					{
						SaveBitmap(processor, image, target, ParseShort(GetText(qualityTextBox)));
					}
					else
					{
						// The copy is a new in-memory bitmap. It is saved and then disposed at
						// once, while the source image stays open until the next step.
						Bitmap bitmap = new Bitmap(image);
						SaveImage(bitmap, target, imageFormat);
						DisposeImage(bitmap);
					}
					DisposeImage(image);
					// With delete-original on and keep-smaller off, the original goes on the list
					// only if the converted file really exists on disk.
					if (IsChecked(deleteOriginalCheckBox) && !IsChecked(keepSmallerCheckBox) && FileExists(target))
					{
						AddItem(filesToDelete, file.ToString());
					}
					if (IsChecked(keepSmallerCheckBox) && FileExists(target))
					{
						FileInfo original = new FileInfo(file.ToString());
						FileInfo converted = new FileInfo(target);
						// On equal sizes the original is kept and the converted file is deleted.
						// With "delete original" also checked, only this comparison decides which
						// file is listed.
						if (GetFileLength(original) <= GetFileLength(converted))
						{
							AddItem(filesToDelete, GetFullName(converted));
						}
						else
						{
							AddItem(filesToDelete, GetFullName(original));
						}
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
			// The second pass deletes each listed path that still exists. Because it runs after
			// the conversion loop, no file is removed while a later conversion might still read
			// it.
			if (GetListCount(filesToDelete) > 0)
			{
				IEnumerator deleteEnumerator = (IEnumerator)GetListEnumerator(filesToDelete);
				try
				{
					while (AdvanceEnumerator(deleteEnumerator))
					{
						object file = GetCurrent(deleteEnumerator);
						if (FileExists(file.ToString()))
						{
							DeleteFile(file.ToString());
						}
					}
				}
				finally
				{
					IDisposable disposable = deleteEnumerator as IDisposable;
					if (disposable != null)
					{
						DisposeObject(disposable);
					}
				}
			}
			// Shown after every run that gets this far, including one where no file matched.
			ShowMessage(GetResourceString(192926));
		}

		/// <summary>
		/// Resizes each collected file in turn through ResizeFile. No message is shown, and an
		/// exception thrown by one file stops the rest of the batch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResizeButtonClick(object sender, EventArgs e)
		{
			ArrayList files = CollectFiles();
			IEnumerator enumerator = (IEnumerator)GetListEnumerator(files);
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					object file = GetCurrent(enumerator);
					ResizeFile(file.ToString());
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeObject(disposable);
				}
			}
		}

		/// <summary>
		/// Chooses a target width and height for one file from the size options, then passes them
		/// with the parsed quality to the processor. A missing file returns without doing anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResizeFile(string path)
		{
			if (!FileExists(path))
			{
				return;
			}
			// Opened outside the try block, so a file that is not a readable image throws straight
			// out to ResizeButtonClick.
			Bitmap bitmap = new Bitmap(path);
			// The values 100×100 survive only if reading the bitmap's size throws. Otherwise they
			// are replaced with the original size at once.
			int width = 100;
			int height = 100;
			try
			{
				int originalWidth = GetWidth(bitmap);
				int originalHeight = GetHeight(bitmap);
				width = originalWidth;
				height = originalHeight;
				// Because width and height already hold the original size, every branch below that
				// fails part way through falls back to that size or to the part already assigned.
				if (IsRadioChecked(originalSizeRadioButton))
				{
					width = originalWidth;
					height = originalHeight;
				}
				else if (IsRadioChecked(halfSizeRadioButton))
				{
					// Integer division rounds down, so a 1001×601 image becomes 500×300. Quarter
					// size gives 250×150 for the same image.
					width = ToInt(originalWidth / 2);
					height = ToInt(originalHeight / 2);
				}
				else if (IsRadioChecked(quarterSizeRadioButton))
				{
					width = ToInt(originalWidth / 4);
					height = ToInt(originalHeight / 4);
				}
				else if (IsRadioChecked(customSizeRadioButton))
				{
					// Width is parsed first into a local and assigned last. If the height text
					// fails to parse, both values stay at the original size.
					int customWidth = ParseInt(GetText(customWidthTextBox));
					height = ParseInt(GetText(customHeightTextBox));
					width = customWidth;
				}
				else
				{
					// Parsed as a 16-bit value. A bad entry throws here, the exception is
					// swallowed by the catch below, and the original size is kept.
					int maxWidth = ParseShort(GetText(maxWidthTextBox));
					// Only images more than five pixels wider than the limit shrink. With a limit
					// of 800, a width of 805 is left alone, while 806 is scaled.
					if (originalWidth > maxWidth + 5)
					{
						// The height keeps the aspect ratio, rounded down. 1000×600 with a limit
						// of 800 gives 800×480. A result above 32767 throws; the exception is
						// swallowed before width is set.
						height = ToShort(maxWidth * originalHeight / originalWidth);
						width = maxWidth;
					}
				}
			}
			catch
			{
			}
			finally
			{
				// Disposing here releases the file before the processor opens the same path for
				// reading or writing.
				DisposeImage(bitmap);
			}
			// Parsed outside the try block, so a bad quality entry throws to the caller after the
			// size has already been worked out.
			int quality = ParseShort(GetText(qualityTextBox));
			if (IsChecked(overwriteCheckBox))
			{
				// Only the source path goes to the processor, together with the computed width,
				// height and quality.
				ResizeAndSave(processor, path, width, height, quality);
			}
			else
			{
				// The target is the folder path, then a fixed text inserted before the last
				// separator, then "\name". A path with no separator makes Remove(-1) throw.
				string target = (string)RemoveFrom(path, LastIndexOfChar(path, Path.DirectorySeparatorChar));
				target = (string)ConcatStrings(target, GetResourceString(192934));
				target = (string)ConcatStrings(target, SubstringFrom(path, LastIndexOfChar(path, Path.DirectorySeparatorChar)));
				// The same width, height and quality go to the processor along with the source
				// path and the new target path.
				SaveCropped(processor, path, target, width, height, quality);
			}
		}

		/// <summary>
		/// Copies the chosen path into fileNameTextBox. If the dialog is cancelled, the text box is
		/// left as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BrowseFileButtonClick(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			if (ShowDialog4(openFileDialog) == DialogResult.OK)
			{
				SetText(fileNameTextBox, GetFileName(openFileDialog));
			}
		}

		/// <summary>
		/// Trims the near-white border around the content, widens the box by margin on each side,
		/// and saves the result to targetPath. It returns false without writing when the widened
		/// box is within five pixels of every edge. The ref width is set to the source width first
		/// and replaced by the cropped width only when a crop happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool CropImage(string sourcePath, string targetPath, int quality, int margin, ref int width)
		{
			bool result = false;
			Bitmap source = new Bitmap(sourcePath);
			width = GetWidth(source);
			int left = 0;
			int right = GetWidth(source) - 1;
			int top = 0;
			int bottom = GetHeight(source) - 1;
			bool topFound = false, bottomFound = false, leftFound = false, rightFound = false;
			// Each of the four scans stops at the first non-blank pixel it meets. If the image has
			// no such pixel, left, right, top and bottom keep their full-image starting values,
			// and the early return below is taken.
			for (int y = 0; y < GetHeight(source); y++)
			{
				for (int x = 0; x < GetWidth(source); x++)
				{
					Color color = GetPixelColor(source, x, y);
					// A pixel counts as content when any channel is below 245. Alpha is not
					// checked.
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						top = y;
						topFound = true;
						break;
					}
				}
				if (topFound)
				{
					break;
				}
			}
			// The bottom scan runs upward from the last row, and it uses the same threshold as the
			// top scan.
			for (int y = GetHeight(source) - 1; y >= 0; y--)
			{
				for (int x = 0; x < GetWidth(source); x++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						bottom = y;
						bottomFound = true;
						break;
					}
				}
				if (bottomFound)
				{
					break;
				}
			}
			// Left and right are found column by column, so each scan walks whole columns until it
			// hits content.
			for (int x = 0; x < GetWidth(source); x++)
			{
				for (int y = 0; y < GetHeight(source); y++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						left = x;
						leftFound = true;
						break;
					}
				}
				if (leftFound)
				{
					break;
				}
			}
			for (int x = GetWidth(source) - 1; x >= 0; x--)
			{
				for (int y = 0; y < GetHeight(source); y++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						right = x;
						rightFound = true;
						break;
					}
				}
				if (rightFound)
				{
					break;
				}
			}
			// The margin is clamped to the image. With a width of 100, content from column 20 to
			// 70 and a margin of 5, left becomes 15 and right becomes 75. With a margin of 40,
			// left is held at 0 and right at 99.
			left = MaxInt(0, left - margin);
			right = MinInt(GetWidth(source) - 1, right + margin);
			top = MaxInt(0, top - margin);
			bottom = MinInt(GetHeight(source) - 1, bottom + margin);
			// Continuing the example, a 100×80 image with the box 15..75 by 5..55 passes this
			// test, because right 75 is below 95. So the image is cropped.
			if (left <= 5 && top <= 5 && right >= GetWidth(source) - 5 && bottom >= GetHeight(source) - 5)
			{
				DisposeImage(source);
				return result;
			}
			// The size is right − left by bottom − top, so the box 15..75 by 5..55 gives a 60×50
			// image. That image is copied from column 15 and row 5 of the source.
			Image cropped = new Bitmap(right - left, bottom - top);
			width = GetWidth(cropped);
			Graphics graphics = (Graphics)CreateGraphics(cropped);
			ClearGraphics(graphics, GetWhite());
			Rectangle targetRect = new Rectangle(0, 0, GetWidth(cropped), GetHeight(cropped));
			Rectangle sourceRect = new Rectangle(left, top, right - left, bottom - top);
			DrawImageRegion(graphics, source, targetRect, sourceRect, GraphicsUnit.Pixel);
			DisposeImage(source);
			// The source is disposed before the target is deleted. This lets targetPath be the
			// source path itself, since the loaded Bitmap would otherwise keep that file open.
			if (FileExists(targetPath))
			{
				DeleteFile(targetPath);
			}
			// The format comes from the target path. Any format other than JPEG is saved directly
			// and counts as success; for JPEG, the processor's return value becomes the result.
			ImageFormat imageFormat = (ImageFormat)ConvertImageFormat(processor, targetPath);
			if (imageFormat != GetJpegFormat())
			{
				SaveImage(cropped, targetPath, imageFormat);
				result = true;
			}
			else if (SaveImageAs(processor, cropped, targetPath, quality))
			{
				result = true;
			}
			DisposeImage(cropped);
			return result;
		}

		/// <summary>
		/// Closes up horizontal blank bands that are taller than spacing, leaving exactly spacing
		/// rows between the remaining bands of content. The result is written back over path at the
		/// same canvas size, and the freed area at the bottom stays white. An image with ten or
		/// fewer content rows is left alone and returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TrySliceRows(string path, int quality, int spacing)
		{
			bool result = false;
			Bitmap source = new Bitmap(path);
			List<int> contentRows = new List<int>();
			// Records the index of every row that contains at least one content pixel, in
			// ascending order.
			for (int y = 0; y < GetHeight(source); y++)
			{
				bool blank = true;
				for (int x = 0; x < GetWidth(source); x++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						blank = false;
						break;
					}
				}
				if (!blank)
				{
					contentRows.Add(y);
				}
			}
			if (GetIntListCount(contentRows) <= 10)
			{
				DisposeImage(source);
				return result;
			}
			// The sentinel lies more than spacing past any real row, so the last band is always
			// closed and copied inside the loop.
			contentRows.Add(GetHeight(source) + spacing + spacing);
			Image target = new Bitmap(GetWidth(source), GetHeight(source));
			Graphics graphics = (Graphics)CreateGraphics(target);
			ClearGraphics(graphics, GetWhite());
			int segmentStart = contentRows[0];
			int offset = spacing;
			// A band ends wherever two recorded rows are more than spacing apart. Example: height
			// 100, spacing 10, content in rows 5..20 and 60..80. The sentinel is 120. Band 5..20
			// (16 rows) goes to y 10..25, band 60..80 (21 rows) goes to y 36..56, and offset
			// finishes at 67.
			for (int index = 2; index < GetIntListCount(contentRows); index++)
			{
				if (contentRows[index] - contentRows[index - 1] <= spacing)
				{
					continue;
				}
				int segmentEnd = contentRows[index - 1];
				int segmentHeight = segmentEnd - segmentStart + 1;
				// A band taller than the height minus three spacings stops the method. It returns
				// true without saving, so the file on disk is left unchanged.
				if (segmentHeight + 3 * spacing > GetHeight(source))
				{
					DisposeImage(target);
					DisposeImage(source);
					return true;
				}
				Rectangle sourceRect = new Rectangle(0, segmentStart, GetWidth(source), segmentHeight);
				Rectangle targetRect = new Rectangle(0, offset, GetWidth(source), segmentHeight);
				DrawImageRegion(graphics, source, targetRect, sourceRect, GraphicsUnit.Pixel);
				offset += segmentHeight;
				offset += spacing;
				segmentStart = contentRows[index];
			}
			DisposeImage(source);
			// The source is disposed before the delete for the same reason as in CropImage: the
			// file is overwritten in place.
			if (FileExists(path))
			{
				DeleteFile(path);
			}
			ImageFormat imageFormat = (ImageFormat)ConvertImageFormat(processor, path);
			if (imageFormat != GetJpegFormat())
			{
				SaveImage(target, path, imageFormat);
				result = true;
			}
			else
			{
				result = SaveImageAs(processor, target, path, quality);
			}
			DisposeImage(target);
			return result;
		}

		/// <summary>
		/// Cuts the image horizontally wherever content resumes after more than 50 blank rows, and
		/// saves each piece as a new file beside the source. The source file itself is kept. It
		/// returns false when no cut is found; otherwise the return value reflects the save of the
		/// last piece.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TryCropBorders(string path, int quality, int spacing)
		{
			bool result = false;
			Bitmap source = new Bitmap(path);
			List<int> cutRows = new List<int>();
			int blankCount = 0;
			int firstContentRow = -1;
			// blankCount counts the current run of blank rows and is reset at every content row.
			// firstContentRow remembers the image's first content row, so the blank margin above
			// it never produces a cut.
			for (int y = 0; y < GetHeight(source); y++)
			{
				bool blank = true;
				for (int x = 0; x < GetWidth(source); x++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						if (firstContentRow == -1)
						{
							firstContentRow = y;
						}
						blank = false;
						break;
					}
				}
				if (blank)
				{
					blankCount++;
					continue;
				}
				// Each cut sits spacing rows above the row where content resumes. Example: height
				// 400, content in rows 0..99 and 200..399, spacing 10. The 100 blank rows between
				// them give one cut at 190.
				if (blankCount > 50 && firstContentRow != -1 && firstContentRow != y)
				{
					cutRows.Add(y - spacing);
				}
				blankCount = 0;
			}
			if (GetIntListCount(cutRows) > 0)
			{
				// With n cuts the loop makes n + 1 pieces. In the example they are rows 0..189
				// (height 190) and rows 190..399 (height 210).
				for (int index = 0; index <= GetIntListCount(cutRows); index++)
				{
					int top;
					int height;
					if (index == 0)
					{
						top = 0;
						height = cutRows[index];
					}
					else if (index != GetIntListCount(cutRows))
					{
						top = cutRows[index - 1];
						height = cutRows[index] - cutRows[index - 1];
					}
					else
					{
						top = cutRows[index - 1];
						height = GetHeight(source) - cutRows[index - 1];
					}
					Image piece = new Bitmap(GetWidth(source), height);
					Graphics graphics = (Graphics)CreateGraphics(piece);
					ClearGraphics(graphics, GetWhite());
					Rectangle targetRect = new Rectangle(0, 0, GetWidth(piece), GetHeight(piece));
					Rectangle sourceRect = new Rectangle(0, top, GetWidth(source), height);
					DrawImageRegion(graphics, source, targetRect, sourceRect, GraphicsUnit.Pixel);
					// The folder part keeps its trailing backslash. For a path with no backslash,
					// LastIndexOf gives −1, the + 1 makes it 0, and the piece name then has no
					// folder.
					string target = (string)RemoveFrom(path, LastIndexOfChar(path, '\\') + 1);
					target = (string)ConcatThree(target, GetResourceString(192956), index.ToString());
					// The piece name is the folder, a fixed resource text, the piece index, and
					// the source extension starting at the last dot. A path with no dot makes
					// Substring(−1) throw.
					target = (string)ConcatStrings(target, SubstringFrom(path, LastIndexOfChar(path, '.')));
					if (FileExists(target))
					{
						DeleteFile(target);
					}
					// The format is taken from the source path, so every piece is written in the
					// source's format.
					ImageFormat imageFormat = (ImageFormat)ConvertImageFormat(processor, path);
					if (imageFormat != GetJpegFormat())
					{
						SaveImage(piece, target, imageFormat);
						result = true;
					}
					else
					{
						result = SaveImageAs(processor, piece, target, quality);
					}
					DisposeImage(piece);
				}
			}
			DisposeImage(source);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLuminance(Color color)
		{
			return (color.R * 19595 + color.G * 38469 + color.B * 7472) >> 16;
		}

		/// <summary>
		/// Does the same as TrySliceRows, but along x: vertical blank bands wider than spacing are
		/// closed up to exactly spacing columns. The result overwrites path at the original canvas
		/// size, with white on the right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TrySliceColumns(string path, int quality, int spacing)
		{
			bool result = false;
			Bitmap source = new Bitmap(path);
			List<int> contentColumns = new List<int>();
			for (int x = 0; x < GetWidth(source); x++)
			{
				bool blank = true;
				for (int y = 0; y < GetHeight(source); y++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						blank = false;
						break;
					}
				}
				if (!blank)
				{
					contentColumns.Add(x);
				}
			}
			if (GetIntListCount(contentColumns) <= 10)
			{
				DisposeImage(source);
				return result;
			}
			// The sentinel lies more than spacing past the last real column, so the last band of
			// columns is always copied.
			contentColumns.Add(GetWidth(source) + spacing + spacing);
			Image target = new Bitmap(GetWidth(source), GetHeight(source));
			Graphics graphics = (Graphics)CreateGraphics(target);
			ClearGraphics(graphics, GetWhite());
			int segmentStart = contentColumns[0];
			int offset = spacing;
			for (int index = 2; index < GetIntListCount(contentColumns); index++)
			{
				if (contentColumns[index] - contentColumns[index - 1] <= spacing)
				{
					continue;
				}
				int segmentEnd = contentColumns[index - 1];
				int segmentWidth = segmentEnd - segmentStart + 1;
				// A band wider than the width minus three spacings returns true without saving,
				// and the file stays as it was.
				if (segmentWidth + 3 * spacing > GetWidth(source))
				{
					DisposeImage(target);
					DisposeImage(source);
					return true;
				}
				Rectangle sourceRect = new Rectangle(segmentStart, 0, segmentWidth, GetHeight(source));
				Rectangle targetRect = new Rectangle(offset, 0, segmentWidth, GetHeight(source));
				DrawImageRegion(graphics, source, targetRect, sourceRect, GraphicsUnit.Pixel);
				offset += segmentWidth;
				offset += spacing;
				segmentStart = contentColumns[index];
			}
			DisposeImage(source);
			if (FileExists(path))
			{
				DeleteFile(path);
			}
			ImageFormat imageFormat = (ImageFormat)ConvertImageFormat(processor, path);
			if (imageFormat != GetJpegFormat())
			{
				SaveImage(target, path, imageFormat);
				result = true;
			}
			else
			{
				result = SaveImageAs(processor, target, path, quality);
			}
			DisposeImage(target);
			return result;
		}

		/// <summary>
		/// Works like TryCropBorders, but cuts vertically wherever content resumes after more than
		/// 50 blank columns. The pieces are named by text replacement in the file name rather than
		/// by the folder-and-index pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TrySplitImage(string path, int quality, int spacing)
		{
			bool result = false;
			Bitmap source = new Bitmap(path);
			List<int> cutColumns = new List<int>();
			int blankCount = 0;
			int firstContentColumn = -1;
			for (int x = 0; x < GetWidth(source); x++)
			{
				bool blank = true;
				for (int y = 0; y < GetHeight(source); y++)
				{
					Color color = GetPixelColor(source, x, y);
					if (color.R < 245 || color.G < 245 || color.B < 245)
					{
						if (firstContentColumn == -1)
						{
							firstContentColumn = x;
						}
						blank = false;
						break;
					}
				}
				if (blank)
				{
					blankCount++;
					continue;
				}
				// A cut lies spacing columns left of the column where content resumes. The blank
				// margin left of the first content column never produces a cut.
				if (blankCount > 50 && firstContentColumn != -1 && firstContentColumn != x)
				{
					cutColumns.Add(x - spacing);
				}
				blankCount = 0;
			}
			if (GetIntListCount(cutColumns) > 0)
			{
				// With n cuts there are n + 1 pieces: from 0 to the first cut, between each pair
				// of cuts, and from the last cut to the right edge.
				for (int index = 0; index <= GetIntListCount(cutColumns); index++)
				{
					int left;
					int width;
					if (index == 0)
					{
						left = 0;
						width = cutColumns[index];
					}
					else if (index != GetIntListCount(cutColumns))
					{
						left = cutColumns[index - 1];
						width = cutColumns[index] - cutColumns[index - 1];
					}
					else
					{
						left = cutColumns[index - 1];
						width = GetWidth(source) - cutColumns[index - 1];
					}
					Image piece = new Bitmap(width, GetHeight(source));
					Graphics graphics = (Graphics)CreateGraphics(piece);
					ClearGraphics(graphics, GetWhite());
					Rectangle targetRect = new Rectangle(0, 0, GetWidth(piece), GetHeight(piece));
					Rectangle sourceRect = new Rectangle(left, 0, width, GetHeight(source));
					DrawImageRegion(graphics, source, targetRect, sourceRect, GraphicsUnit.Pixel);
					string target = (string)RemoveFrom(path, LastIndexOfChar(path, '\\') + 1);
					// fileName is everything after the last backslash. Only this part is
					// rewritten; the folder is kept.
					string fileName = (string)SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
					// The piece name is the source file name with every occurrence of one fixed
					// text replaced by another text, then the piece index, then that same text. If
					// the name does not contain the text, the target is the source path itself and
					// the piece is skipped.
					target = (string)ConcatStrings(target, ReplaceText(fileName, GetResourceString(31888), ConcatThree(GetResourceString(2652), index.ToString(), GetResourceString(31888))));
					// When the replacement leaves the path unchanged, the piece is disposed and
					// skipped. The method's result then depends only on pieces that were actually
					// saved.
					if (StringEquals(target, path))
					{
						DisposeImage(piece);
						continue;
					}
					if (FileExists(target))
					{
						DeleteFile(target);
					}
					// As in TryCropBorders, the format is read from the source path, not from the
					// rewritten target.
					ImageFormat imageFormat = (ImageFormat)ConvertImageFormat(processor, path);
					if (imageFormat != GetJpegFormat())
					{
						SaveImage(piece, target, imageFormat);
						result = true;
					}
					else
					{
						result = SaveImageAs(processor, piece, target, quality);
					}
					DisposeImage(piece);
				}
			}
			DisposeImage(source);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EmptyEventHandler(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disposes components only on an explicit dispose, then lets Form release the controls and
		/// its window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs InitializeStatics once, before the first instance is created or any static member
		/// is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeStatics();
		}

		/// <summary>
		/// Called as the first step of both constructors, before any resource lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			Bootstrap4.EntryStub.DoNothing();
		}

		/// <summary>
		/// Returns object. Every caller either casts the result to string or passes it to a method
		/// here that does the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Exists is true only for an item of the matching kind. For a DirectoryInfo, a path naming
		/// a file gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PathExists(object c)
		{
			return ((FileSystemInfo)c).Exists;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFullName(object c)
		{
			return ((FileSystemInfo)c).FullName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildEnumerator(object c)
		{
			return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent(object c)
		{
			return ((IEnumerator)c).Current;
		}

		/// <summary>
		/// The token argument is ignored, so every call returns the handle of CheckBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return typeof(CheckBox).TypeHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
		{
			return Type.GetTypeFromHandle(c);
		}

		/// <summary>
		/// Compares Type objects for equality. A subclass therefore does not match its base type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameType(Type c, Type d)
		{
			return c == d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object c)
		{
			return ((CheckBox)c).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object c)
		{
			return ((Control)c).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddItem(object c, object d)
		{
			return ((ArrayList)c).Add(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertImageFormat(object c, object d)
		{
			return ((ImageProcessor)c).GetImageFormat((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogDescription(object c, object d)
		{
			((FolderBrowserDialog)c).Description = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettings()
		{
			return swtoolbar.Properties.Settings.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLastSelectedPath(object c)
		{
			return ((swtoolbar.Properties.Settings)c).KY_LastSelPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object c)
		{
			return Directory.Exists((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedPath(object c, object d)
		{
			((FolderBrowserDialog)c).SelectedPath = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialog4(object c)
		{
			return ((CommonDialog)c).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedPath(object c)
		{
			return ((FolderBrowserDialog)c).SelectedPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectedPath(object c)
		{
			Factories.SettingsStore2.KY_LastSelPath = (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFiles4(object c)
		{
			return ((DirectoryInfo)c).GetFiles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExtension(object c)
		{
			return ((FileSystemInfo)c).Extension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ListContains(object c, object d)
		{
			return ((ArrayList)c).Contains(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetName(object c)
		{
			return ((FileSystemInfo)c).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubdirectories(object c)
		{
			return ((DirectoryInfo)c).GetDirectories();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEnumerator(object c)
		{
			return ((ArrayList)c).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object c, object d)
		{
			return (string)c + (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object c, object d)
		{
			return (string)c == (string)d;
		}

		/// <summary>
		/// Convert.ToInt16 returns 0 for a null string, throws FormatException for empty or
		/// non-numeric text, and throws OverflowException for values outside −32768..32767.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ParseShort(object c)
		{
			return Convert.ToInt16((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveBitmap(object c, object d, object e, int o)
		{
			return ((ImageProcessor)c).SaveBitmapAsJpeg((Bitmap)d, (string)e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveImage(object c, object d, object e)
		{
			((Image)c).Save((string)d, (ImageFormat)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeImage(object c)
		{
			((Image)c).Dispose();
		}

		/// <summary>
		/// File.Exists returns false for null, for an empty path, for a folder, and when the path
		/// cannot be checked. It does not throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		/// <summary>
		/// FileInfo.Length throws FileNotFoundException when the file is gone. ConvertButtonClick
		/// calls it only after FileExists has confirmed the converted file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetFileLength(object c)
		{
			return ((FileInfo)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object c)
		{
			return ((ArrayList)c).Count;
		}

		/// <summary>
		/// File.Delete does nothing when the file is missing, but it throws if the file is open or
		/// read-only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object c)
		{
			File.Delete((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object c)
		{
			return MessageBox.Show((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWidth(object c)
		{
			return ((Image)c).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHeight(object c)
		{
			return ((Image)c).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object c)
		{
			return ((RadioButton)c).Checked;
		}

		/// <summary>
		/// Converting an int to Int32 returns the same value, so the half- and quarter-size results
		/// are exactly the integer quotients.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(int c)
		{
			return Convert.ToInt32(c);
		}

		/// <summary>
		/// Like ParseShort, but with the 32-bit range. A null string gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object c)
		{
			return Convert.ToInt32((string)c);
		}

		/// <summary>
		/// Throws OverflowException outside −32768..32767. In the max-width branch of ResizeFile,
		/// that exception is swallowed before width is changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ToShort(int c)
		{
			return Convert.ToInt16(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResizeAndSave(object c, object d, int e, int o, int quality)
		{
			((ImageProcessor)c).ResizeImageInPlace((string)d, e, o, quality);
		}

		/// <summary>
		/// Returns −1 when the character does not occur, so callers that add 1 get 0, and callers
		/// that pass the result directly get −1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}

		/// <summary>
		/// String.Remove(n) keeps the first n characters. A negative n throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveFrom(object c, int d)
		{
			return ((string)c).Remove(d);
		}

		/// <summary>
		/// Substring(n) keeps the text from index n on, and a negative n throws. For "C:\p\a.png"
		/// with the last '\' at index 4, the result is "\a.png".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object c, int d)
		{
			return ((string)c).Substring(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveCropped(object c, object d, object e, int o, int width, int quality)
		{
			((ImageProcessor)c).GenerateThumbnailFile((string)d, (string)e, o, width, quality);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object c)
		{
			return ((FileDialog)c).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatArray(object c)
		{
			return string.Concat((string[])c);
		}

		/// <summary>
		/// Bitmap.GetPixel throws ArgumentOutOfRangeException for coordinates outside the image.
		/// Every scan here stays within 0..width − 1 and 0..height − 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPixelColor(object c, int d, int e)
		{
			return ((Bitmap)c).GetPixel(d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPixelColor(object c, int d, int e, Color o)
		{
			((Bitmap)c).SetPixel(d, e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetJpegFormat()
		{
			return ImageFormat.Jpeg;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveFile(object c, object d)
		{
			File.Move((string)c, (string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMessage(object c)
		{
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object c, object d, object e)
		{
			return (string)c + (string)d + (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object c, object d, object e, object o)
		{
			return (string)c + (string)d + (string)e + (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxInt(int c, int d)
		{
			return Math.Max(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MinInt(int c, int d)
		{
			return Math.Min(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateGraphics(object c)
		{
			return Graphics.FromImage((Image)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhite()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearGraphics(object c, Color d)
		{
			((Graphics)c).Clear(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawImageRegion(object c, object d, Rectangle e, Rectangle o, GraphicsUnit unit)
		{
			((Graphics)c).DrawImage((Image)d, e, o, unit);
		}

		/// <summary>
		/// Returns the processor's own success flag. The crop and slice methods pass that flag on
		/// as their result for JPEG output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveImageAs(object c, object d, object e, int o)
		{
			return ((ImageProcessor)c).SaveImageAsJpeg((Image)d, (string)e, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetIntListCount(object c)
		{
			return ((List<int>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int c, int d, int e)
		{
			return Color.FromArgb(c, d, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MakeTransparent2(object c, Color d)
		{
			((Bitmap)c).MakeTransparent(d);
		}

		/// <summary>
		/// String.Replace changes every occurrence. When the searched text is absent, the same
		/// content comes back, which is what TrySplitImage tests to skip a piece.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object c, object d, object e)
		{
			return ((string)c).Replace((string)d, (string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ObjectsEqual(object c, object d)
		{
			return CheckHost.CheckProvider.AreEqual(c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentPath(object c)
		{
			return Path.GetDirectoryName((string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesByPattern(object c, object d)
		{
			return ((DirectoryInfo)c).GetFiles((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBitmapCount(object c)
		{
			return ((List<Bitmap>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool d)
		{
			((ListControl)c).FormattingEnabled = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItems(object c)
		{
			return ((ComboBox)c).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemsRange(object c, object d)
		{
			((ComboBox.ObjectCollection)c).AddRange((object[])d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object d)
		{
			((Control)c).Click += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool d)
		{
			((Control)c).AutoSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChecked(object c, bool d)
		{
			((CheckBox)c).Checked = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object c, CheckState d)
		{
			((CheckBox)c).CheckState = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object d)
		{
			((Control.ControlCollection)c).Add((Control)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGroupTabStop(object c, bool d)
		{
			((GroupBox)c).TabStop = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object c, bool d)
		{
			((RadioButton)c).TabStop = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF d)
		{
			((ContainerControl)c).AutoScaleDimensions = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode d)
		{
			((ContainerControl)c).AutoScaleMode = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size d)
		{
			((Form)c).ClientSize = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object c, object d)
		{
			((Form)c).Load += (EventHandler)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeContainerLayout(object c, bool d)
		{
			((Control)c).ResumeLayout(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformContainerLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
			Startup5.StaticInitializer.Initialize();
		}
	}
}
