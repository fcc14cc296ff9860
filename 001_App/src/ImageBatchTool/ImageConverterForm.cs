/*
 * Provides a Windows Forms batch tool that gathers image files from a folder tree and either
 * converts them to another format or resizes them. It also has routines that crop white borders
 * and that cut or compact images along white gaps. Both button handlers start with CollectFiles,
 * which walks the folder recursively and keeps files whose extension matches a checked box in
 * extensionGroup and, optionally, whose name contains the filter text. Encoding, resizing and
 * quality-aware saving all go through the shared imageHelper, and whiteness is always judged by
 * IsWhite. Control and text fields are held as object and reached through static wrappers that
 * cast them back, so a field of the wrong type throws InvalidCastException when used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ImageUtilities;

namespace ImageBatchTool
{
    internal partial class ImageConverterForm : Form
    {
        /// <summary>
        /// Per-instance texts read from the string table by integer token as each form is built.
        /// The static constructor has already run InitializeStatics by then, so the resource loader
        /// is ready before any of these initializers call LookupString.
        /// </summary>
        private object text1 = LookupString(60786);
        private object text2 = LookupString(60838);
        private object text3 = LookupString(60906);
        private object text4 = LookupString(60958);
        private object text5 = LookupString(61010);
        private object text6 = LookupString(61102);
        private object text7 = LookupString(61258);
        private object text8 = LookupString(61310);
        /// <summary>
        /// Shared ImageHelper used for format lookup, quality-aware saving and resizing. Each
        /// constructor creates it, and GetTargetFormat recreates it if it is null.
        /// </summary>
        private object imageHelper;
        private object text9 = LookupString(61378);
        private object text10 = LookupString(61494);
        private object text11 = LookupString(61546);
        private object text12 = LookupString(61598);
        private object text13 = LookupString(61650);
        private object text14 = LookupString(61718);
        private object text15 = LookupString(61770);
        private object text16 = LookupString(61838);
        private object text17 = LookupString(61906);
        private object text18 = LookupString(61958);
        private object text19 = LookupString(62026);
        private object text20 = LookupString(62078);
        private object text21 = LookupString(62130);
        private object text22 = LookupString(62182);
        private object text23 = LookupString(62250);
        private object text24 = LookupString(62302);
        private object text25 = LookupString(14986);
        private object text26 = LookupString(62370);
        private object text27 = LookupString(62438);
        private object text28 = LookupString(62506);
        private object text29 = LookupString(62558);
        private object text30 = LookupString(62610);
        private object text31 = LookupString(62662);
        private object text32 = LookupString(62714);
        private object text33 = LookupString(62766);
        private object text34 = LookupString(62818);
        private object text35 = LookupString(62886);
        private object text36 = LookupString(62978);
        private object text37 = LookupString(63070);
        private object text38 = LookupString(63162);
        private object text39 = LookupString(15918);
        private object text40 = LookupString(22032);
        private object components;
        /// <summary>
        /// Control references are typed as object. Every read or write goes through a static
        /// wrapper below that casts to the control type it expects, such as CheckBox for IsChecked
        /// or RadioButton for IsRadioChecked.
        /// </summary>
        private object targetFormatBox;
        private object control1;
        private object pathTextBox;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        private object control6;
        private object control7;
        private object control8;
        private object extensionGroup;
        private object deleteOriginalCheckBox;
        private object keepSmallerCheckBox;
        private object control9;
        private object qualityTextBox;
        private object control10;
        private object originalSizeRadio;
        private object halfSizeRadio;
        private object quarterSizeRadio;
        private object customSizeRadio;
        private object customHeightTextBox;
        private object customWidthTextBox;
        private object control11;
        private object control12;
        private object control13;
        private object maxWidthTextBox;
        private object control14;
        private object overwriteOriginalCheckBox;
        private object nameFilterCheckBox;
        private object nameFilterTextBox;
        private object control15;
        private object control16;
        private object selectedFileTextBox;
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

        internal ImageConverterForm()
        {
            InitializeComponent();
            imageHelper = new ImageHelper();
        }

        /// <summary>
        /// Pre-fills the folder box only when the given directory exists, and then stores its full,
        /// absolute form. A path that does not exist leaves the box as InitializeComponent set it.
        /// </summary>
        internal ImageConverterForm(string path)
        {
            InitializeComponent();
            imageHelper = new ImageHelper();
            DirectoryInfo directory = new DirectoryInfo(path);
            if (InfoExists(directory))
                SetControlText(pathTextBox, GetFullName(directory));
        }

        /// <summary>
        /// Returns the texts of the checked CheckBoxes that sit directly inside extensionGroup, in
        /// control order. CollectFilesRecursive compares file extensions against these texts, so
        /// each box's text must read exactly as FileInfo.Extension gives it after lowercasing, with
        /// the leading dot.
        /// </summary>
        private ArrayList GetSelectedExtensions()
        {
            ArrayList extensions = new ArrayList();
            IEnumerator enumerator = (IEnumerator)GetControlsEnumerator(GetControls(extensionGroup));
            try
            {
                while (MoveNext16(enumerator))
                {
                    Control control = (Control)GetCurrent(enumerator);
                    // GetTypeHandle ignores its token and always returns CheckBox's handle, so
                    // this is an exact type test: labels and other controls are skipped, and so
                    // would be any subclass of CheckBox.
                    if (!TypesEqual(control.GetType(), GetTypeFromHandle(GetTypeHandle(16777364))))
                        continue;
                    CheckBox checkBox = (CheckBox)control;
                    if (IsChecked(checkBox))
                        AddToList(extensions, GetControlText(control));
                }
            }
            finally
            {
                // Disposing the enumerator when it is IDisposable repeats what a foreach loop
                // does. The same pattern closes every enumerator loop in this class.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
            return extensions;
        }

        /// <summary>
        /// Maps the target-format box's text to an ImageFormat through the helper. OnConvertClick
        /// uses the result for every non-encoder save.
        /// </summary>
        private ImageFormat GetTargetFormat()
        {
            if (imageHelper == null)
                imageHelper = new ImageHelper();
            return (ImageFormat)GetEncoderFormat(imageHelper, GetControlText(targetFormatBox));
        }

        /// <summary>
        /// Entry point for both batch buttons. It returns an empty list when the folder in
        /// pathTextBox does not exist, and otherwise returns full paths of matching files in
        /// depth-first order.
        /// </summary>
        private ArrayList CollectFiles()
        {
            ArrayList files = new ArrayList();
            DirectoryInfo directory = new DirectoryInfo((string)GetControlText(pathTextBox));
            if (!InfoExists(directory))
                return files;
            ArrayList extensions = GetSelectedExtensions();
            CollectFilesRecursive(directory, ref files, ref extensions);
            return files;
        }

        /// <summary>
        /// Adds this folder's own files before descending into subfolders, so a tree root\a.jpg,
        /// root\sub\b.jpg yields a.jpg first. Recursion has no depth limit, and folders whose
        /// listing throws abort the whole walk.
        /// </summary>
        private void CollectFilesRecursive(DirectoryInfo directory, ref ArrayList files, ref ArrayList extensions)
        {
            FileInfo[] fileInfos = (FileInfo[])GetFiles7(directory);
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo file = fileInfos[i];
                // The extension is lowercased, and the list test uses ArrayList.Contains, which is
                // an exact, case-sensitive equality. ".JPG" therefore matches a box reading
                // ".jpg", but not one reading "JPG".
                string extension = (string)ToLowerText(GetExtension(file));
                // The check reads the current checkbox states again through GetSelectedExtensions
                // for each file.
                if (!ListContains(GetSelectedExtensions(), extension))
                    continue;
                if (IsChecked(nameFilterCheckBox))
                {
                    // Case-insensitive substring match on the file name, extension included. For
                    // example, a filter "Scan" keeps "old_scan01.png" but drops "photo.png".
                    if (IndexOfText(ToLowerText(GetName(file)), ToLowerText(GetControlText(nameFilterTextBox))) == -1)
                        continue;
                }
                AddToList(files, GetFullName(file));
            }
            DirectoryInfo[] subdirectories = (DirectoryInfo[])GetDirectories4(directory);
            for (int j = 0; j < subdirectories.Length; j++)
                CollectFilesRecursive(subdirectories[j], ref files, ref extensions);
        }

        /// <summary>
        /// Converts every collected file and saves the result next to the source. Any deletions are
        /// queued and performed only after all files are converted, so no file is removed while the
        /// batch is still reading sources.
        /// </summary>
        private void OnConvertClick(object sender, EventArgs e)
        {
            ArrayList files = CollectFiles();
            ArrayList filesToDelete = new ArrayList();
            ImageFormat format = GetTargetFormat();
            IEnumerator fileEnumerator = (IEnumerator)GetListEnumerator(files);
            try
            {
                while (MoveNext16(fileEnumerator))
                {
                    object file = GetCurrent(fileEnumerator);
                    // The output name is the full source path with the format box's text appended.
                    // For example, "C:\img\a.bmp" and a box text "x" give "C:\img\a.bmpx".
                    string outputPath = (string)ConcatStrings(file.ToString(), GetControlText(targetFormatBox));
                    Bitmap source = new Bitmap(file.ToString());
                    // A format text that equals this looked-up value after lowercasing uses the
                    // helper's quality-aware save with qualityTextBox's value. Any other text
                    // saves through Image.Save with the format from GetTargetFormat. A non-numeric
                    // quality throws FormatException and ends the batch.
                    if (TextEquals(ToLowerText(GetControlText(targetFormatBox)), LookupString(26806)))
                    {
                        SaveWithEncoder(imageHelper, source, outputPath, ToInt16Text(GetControlText(qualityTextBox)));
                    }
                    else
                    {
                        // The non-encoder path saves a fresh Bitmap copy, and both bitmaps are
                        // disposed before the next file.
                        Bitmap copy = new Bitmap(source);
                        SaveImage(copy, outputPath, format);
                        DisposeImage(copy);
                    }
                    DisposeImage(source);
                    // With "delete original" on and "keep smaller" off, the source is queued for
                    // deletion only when the output file actually exists.
                    if (IsChecked(deleteOriginalCheckBox) && !IsChecked(keepSmallerCheckBox) && FileExists(outputPath))
                        AddToList(filesToDelete, file.ToString());
                    // "Keep smaller" overrides plain deletion and keeps only the smaller file. For
                    // example, an original of 500 000 bytes and an output of 300 000 queues the
                    // original. With equal sizes the converted file is queued and the original
                    // stays.
                    if (IsChecked(keepSmallerCheckBox) && FileExists(outputPath))
                    {
                        FileInfo original = new FileInfo(file.ToString());
                        FileInfo converted = new FileInfo(outputPath);
                        if (GetFileLength(original) <= GetFileLength(converted))
                            AddToList(filesToDelete, GetFullName(converted));
                        else
                            AddToList(filesToDelete, GetFullName(original));
                    }
                }
            }
            finally
            {
                IDisposable disposable = fileEnumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
            // Deletion re-checks existence because the same path could be queued more than once or
            // already be gone.
            if (GetListCount(filesToDelete) > 0)
            {
                IEnumerator deleteEnumerator = (IEnumerator)GetListEnumerator(filesToDelete);
                try
                {
                    while (MoveNext16(deleteEnumerator))
                    {
                        object file = GetCurrent(deleteEnumerator);
                        if (FileExists(file.ToString()))
                            DeleteFile(file.ToString());
                    }
                }
                finally
                {
                    IDisposable disposable = deleteEnumerator as IDisposable;
                    if (disposable != null)
                        DisposeObject(disposable);
                }
            }
            // The closing message shows only after every file has been converted and every queued
            // deletion done. An exception on any file skips it.
            ShowMessage(LookupString(63254));
        }

        /// <summary>
        /// Resizes each collected file with the options read inside ResizeImage. An exception
        /// escaping ResizeImage, such as a bad quality text, stops the rest of the batch.
        /// </summary>
        private void OnResizeClick(object sender, EventArgs e)
        {
            ArrayList files = CollectFiles();
            IEnumerator enumerator = (IEnumerator)GetListEnumerator(files);
            try
            {
                while (MoveNext16(enumerator))
                {
                    object file = GetCurrent(enumerator);
                    ResizeImage(file.ToString());
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        /// <summary>
        /// Works out the target size from the selected radio button, then hands the source path to
        /// the helper, either to write over the original or to write into a sibling location.
        /// </summary>
        private void ResizeImage(string path)
        {
            if (!FileExists(path))
                return;
            Bitmap bitmap = new Bitmap(path);
            int width = 100;
            int height = 100;
            // Width and height are set to the source size before the branches run. If any parse or
            // conversion inside the try throws, the empty catch keeps whatever was assigned before
            // the throw, so a bad custom width leaves the original size.
            try
            {
                try
                {
                    int sourceWidth = GetImageWidth(bitmap);
                    int sourceHeight = GetImageHeight(bitmap);
                    width = sourceWidth;
                    height = sourceHeight;
                    if (IsRadioChecked(originalSizeRadio))
                    {
                        width = sourceWidth;
                        height = sourceHeight;
                    }
                    else if (IsRadioChecked(halfSizeRadio))
                    {
                        // Integer division truncates, so a 801x601 image becomes 400x300 at half
                        // size and 200x150 at quarter size.
                        width = ToInt32(sourceWidth / 2);
                        height = ToInt32(sourceHeight / 2);
                    }
                    else if (IsRadioChecked(quarterSizeRadio))
                    {
                        width = ToInt32(sourceWidth / 4);
                        height = ToInt32(sourceHeight / 4);
                    }
                    else if (IsRadioChecked(customSizeRadio))
                    {
                        // Custom size uses both boxes as given and ignores the aspect ratio. If
                        // the height parses but the width does not, both stay at the source size,
                        // because customWidth is parsed first.
                        int customWidth = ParseInt32(GetControlText(customWidthTextBox));
                        height = ParseInt32(GetControlText(customHeightTextBox));
                        width = customWidth;
                    }
                    else
                    {
                        // The final branch, used when no radio button is checked, fits the image
                        // to a maximum width while keeping its aspect ratio. For example, a
                        // 1000x600 image with max 800 gives height 800*600/1000 = 480 and width
                        // 800. An 803-wide image is left alone, because the 5-pixel tolerance only
                        // shrinks images wider than 805.
                        int maxWidth = ToInt16Text(GetControlText(maxWidthTextBox));
                        if (sourceWidth > maxWidth + 5)
                        {
                            height = ToInt16(maxWidth * sourceHeight / sourceWidth);
                            width = maxWidth;
                        }
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // The bitmap is disposed before the helper runs, because a Bitmap loaded from a
                // path keeps that file open. The helper must reopen it by path, and may replace
                // it.
                DisposeImage(bitmap);
            }
            // Quality is parsed outside the try, so invalid text here throws out of ResizeImage
            // instead of being swallowed.
            int quality = ToInt16Text(GetControlText(qualityTextBox));
            if (IsChecked(overwriteOriginalCheckBox))
            {
                SaveThumbnail(imageHelper, path, width, height, quality);
                return;
            }
            // The output path is the folder, then a looked-up text, then "\name". A path with no
            // separator makes LastIndexOf return -1, and Remove throws.
            string targetPath = (string)RemoveFromIndex(path, LastIndexOfChar(path, Path.DirectorySeparatorChar));
            targetPath = (string)ConcatStrings(targetPath, LookupString(63262));
            targetPath = (string)ConcatStrings(targetPath, SubstringFrom(path, LastIndexOfChar(path, Path.DirectorySeparatorChar)));
            // The helper reads the source and writes the scaled copy to the derived path, using
            // the size chosen above.
            SaveScaled(imageHelper, path, targetPath, width, height, quality);
        }

        /// <summary>
        /// Shows a file picker and copies the chosen full path into selectedFileTextBox. Cancelling
        /// leaves the box unchanged.
        /// </summary>
        private void OnBrowseFileClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (ShowDialog5(dialog) == DialogResult.OK)
                SetControlText(selectedFileTextBox, GetFileName(dialog));
        }

        /// <summary>
        /// A pixel counts as white when each of red, green and blue is at least 245, whatever its
        /// alpha. For example, (250, 250, 244) is not white, because blue is below the threshold.
        /// </summary>
        private static bool IsWhite(Color pixel)
        {
            return pixel.R >= 245 && pixel.G >= 245 && pixel.B >= 245;
        }

        /// <summary>
        /// Crops uniform white borders from sourcePath and writes the crop to targetPath. It
        /// returns true only when a file was written. resultWidth is set to the source width up
        /// front and replaced by the cropped width only when a crop happens.
        /// </summary>
        internal bool TrimBorders(string sourcePath, string targetPath, int quality, int margin, ref int resultWidth)
        {
            bool saved = false;
            Bitmap source = new Bitmap(sourcePath);
            resultWidth = GetImageWidth(source);
            int left = 0;
            int right = GetImageWidth(source) - 1;
            int top = 0;
            int bottom = GetImageHeight(source) - 1;
            bool topFound = false, bottomFound = false, leftFound = false, rightFound = false;

            // Each of the four scans stops at the first row or column holding a non-white pixel.
            // In an all-white image none of them finds one, so the bounds stay at the full image
            // and the edge test below returns false.
            for (int y = 0; y < GetImageHeight(source); y++)
            {
                for (int x = 0; x < GetImageWidth(source); x++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        top = y;
                        topFound = true;
                        break;
                    }
                }
                if (topFound)
                    break;
            }

            for (int y = bottom; y >= 0; y--)
            {
                for (int x = 0; x < GetImageWidth(source); x++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        bottom = y;
                        bottomFound = true;
                        break;
                    }
                }
                if (bottomFound)
                    break;
            }

            for (int x = 0; x < GetImageWidth(source); x++)
            {
                for (int y = 0; y < GetImageHeight(source); y++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        left = x;
                        leftFound = true;
                        break;
                    }
                }
                if (leftFound)
                    break;
            }

            for (int x = right; x >= 0; x--)
            {
                for (int y = 0; y < GetImageHeight(source); y++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        right = x;
                        rightFound = true;
                        break;
                    }
                }
                if (rightFound)
                    break;
            }

            // Margin widens the box on every side, clamped to the image. For example, a 200x100
            // image with content at x 50..149 and y 20..79 and margin 10 gives left 40, right 159,
            // top 10 and bottom 89.
            left = Max(0, left - margin);
            right = Min(GetImageWidth(source) - 1, right + margin);
            top = Max(0, top - margin);
            bottom = Min(GetImageHeight(source) - 1, bottom + margin);

            // When every bound lies within 5 pixels of its edge, there is too little to crop:
            // nothing is written, and the method returns false with resultWidth left at the source
            // width.
            if (left <= 5 && top <= 5 && right >= GetImageWidth(source) - 5 && bottom >= GetImageHeight(source) - 5)
            {
                DisposeImage(source);
                return saved;
            }

            // The crop size is right-left by bottom-top, so the inclusive last row and column are
            // dropped. The example above gives a 119x79 bitmap copied from source rectangle (40,
            // 10, 119, 79).
            Image trimmed = new Bitmap(right - left, bottom - top);
            resultWidth = GetImageWidth(trimmed);
            Graphics graphics = (Graphics)CreateGraphics(trimmed);
            ClearGraphics(graphics, GetWhiteColor());
            Rectangle destination = new Rectangle(0, 0, GetImageWidth(trimmed), GetImageHeight(trimmed));
            Rectangle region = new Rectangle(left, top, right - left, bottom - top);
            DrawImageRegion(graphics, source, destination, region, GraphicsUnit.Pixel);
            // The source is disposed before the target is deleted and rewritten, which matters
            // when targetPath equals sourcePath, because the loaded Bitmap keeps its file open.
            DisposeImage(source);
            if (FileExists(targetPath))
                DeleteFile(targetPath);
            ImageFormat format = (ImageFormat)GetEncoderFormat(imageHelper, targetPath);
            // GetJpegFormat returns object, so this != compares references. Non-JPEG formats
            // always save and report true, while JPEG reports whatever the helper's quality-aware
            // save returns.
            if (format != GetJpegFormat())
            {
                SaveImage(trimmed, targetPath, format);
                saved = true;
            }
            else if (EncodeAndSave(imageHelper, trimmed, targetPath, quality))
            {
                saved = true;
            }
            DisposeImage(trimmed);
            return saved;
        }

        /// <summary>
        /// Removes blank horizontal stripes wider than spacing and restacks the content bands at
        /// the top, each separated by spacing white rows. The result overwrites the file at path on
        /// the same canvas size. It returns false when there are ten or fewer content rows and
        /// nothing is written.
        /// </summary>
        internal bool SegmentImageRows(string path, int quality, int spacing)
        {
            bool saved = false;
            Bitmap source = new Bitmap(path);
            List<int> contentRows = new List<int>();
            for (int y = 0; y < GetImageHeight(source); y++)
            {
                bool blank = true;
                for (int x = 0; x < GetImageWidth(source); x++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        blank = false;
                        break;
                    }
                }
                if (!blank)
                    contentRows.Add(y);
            }
            if (GetIntListCount(contentRows) <= 10)
            {
                DisposeImage(source);
                return saved;
            }
            // The sentinel lies past the last row by more than spacing, so the gap before it
            // always closes the final band.
            contentRows.Add(GetImageHeight(source) + spacing + spacing);
            Image result = new Bitmap(GetImageWidth(source), GetImageHeight(source));
            Graphics graphics = (Graphics)CreateGraphics(result);
            ClearGraphics(graphics, GetWhiteColor());
            int bandStart = contentRows[0];
            int targetTop = spacing;
            // Worked example, height 100 and spacing 5, content rows 10..19 and 40..49. The gap 19
            // to 40 closes band 10..19 (height 10), which is drawn at top 5. The gap 49 to the
            // sentinel 110 closes band 40..49, drawn at top 20. The result has content at rows
            // 5..14 and 20..29.
            for (int index = 2; index < GetIntListCount(contentRows); index++)
            {
                if (contentRows[index] - contentRows[index - 1] <= spacing)
                    continue;
                int bandEnd = contentRows[index - 1];
                int bandHeight = bandEnd - bandStart + 1;
                // A band that, with three spacings, would be taller than the image ends the method
                // early with true, and the file is left untouched.
                if (bandHeight + 3 * spacing > GetImageHeight(source))
                {
                    DisposeImage(result);
                    DisposeImage(source);
                    return true;
                }
                Rectangle region = new Rectangle(0, bandStart, GetImageWidth(source), bandHeight);
                Rectangle destination = new Rectangle(0, targetTop, GetImageWidth(source), bandHeight);
                DrawImageRegion(graphics, source, destination, region, GraphicsUnit.Pixel);
                targetTop += bandHeight;
                targetTop += spacing;
                bandStart = contentRows[index];
            }
            DisposeImage(source);
            // The original file is deleted and the compacted image is saved under the same path.
            // If the save then throws, the original is already gone.
            if (FileExists(path))
                DeleteFile(path);
            ImageFormat format = (ImageFormat)GetEncoderFormat(imageHelper, path);
            if (format != GetJpegFormat())
            {
                SaveImage(result, path, format);
                saved = true;
            }
            else
            {
                saved = EncodeAndSave(imageHelper, result, path, quality);
            }
            DisposeImage(result);
            return saved;
        }

        /// <summary>
        /// Cuts the image into horizontal slices wherever more than 50 blank rows precede a content
        /// row, then saves each slice beside the source. The source file is left as it is.
        /// </summary>
        internal bool ExtractImageSlices(string path, int quality, int offset)
        {
            bool saved = false;
            Bitmap source = new Bitmap(path);
            List<int> splits = new List<int>();
            int blankRun = 0;
            int firstContentRow = -1;
            for (int y = 0; y < GetImageHeight(source); y++)
            {
                bool blank = true;
                for (int x = 0; x < GetImageWidth(source); x++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        if (firstContentRow == -1)
                            firstContentRow = y;
                        blank = false;
                        break;
                    }
                }
                if (blank)
                {
                    blankRun++;
                    continue;
                }
                // Blank rows above the very first content row never create a split. Each split
                // sits offset rows above the content row that ends the gap.
                if (blankRun > 50 && firstContentRow != y)
                    splits.Add(y - offset);
                blankRun = 0;
            }
            // The count of splits gives count+1 slices: from the top to the first split, between
            // each pair of splits, and from the last split to the bottom. For example, a 400-row
            // image with content rows 0..99 and 200..399 and offset 10 splits at 190, giving
            // slices of 190 and 210 rows. With no splits, nothing is written and the method
            // returns false.
            int count = GetIntListCount(splits);
            if (count > 0)
            {
                for (int index = 0; index <= count; index++)
                {
                    int sliceTop = 0;
                    int sliceHeight;
                    if (index == 0)
                    {
                        sliceHeight = splits[0];
                    }
                    else if (index != count)
                    {
                        sliceHeight = splits[index] - splits[index - 1];
                        sliceTop = splits[index - 1];
                    }
                    else
                    {
                        sliceHeight = GetImageHeight(source) - splits[index - 1];
                        sliceTop = splits[index - 1];
                    }
                    Image slice = new Bitmap(GetImageWidth(source), sliceHeight);
                    Graphics graphics = (Graphics)CreateGraphics(slice);
                    ClearGraphics(graphics, GetWhiteColor());
                    Rectangle destination = new Rectangle(0, 0, GetImageWidth(slice), GetImageHeight(slice));
                    Rectangle region = new Rectangle(0, sliceTop, GetImageWidth(source), sliceHeight);
                    DrawImageRegion(graphics, source, destination, region, GraphicsUnit.Pixel);
                    // The slice path is the source folder with its trailing backslash, then a
                    // looked-up prefix, then the slice index, then the source's extension from its
                    // last dot. A path without a dot makes Substring throw.
                    string slicePath = (string)RemoveFromIndex(path, LastIndexOfChar(path, '\\') + 1);
                    slicePath = (string)ConcatThree(slicePath, LookupString(63284), index.ToString());
                    slicePath = (string)ConcatStrings(slicePath, SubstringFrom(path, LastIndexOfChar(path, '.')));
                    if (FileExists(slicePath))
                        DeleteFile(slicePath);
                    ImageFormat format = (ImageFormat)GetEncoderFormat(imageHelper, path);
                    if (format != GetJpegFormat())
                    {
                        SaveImage(slice, slicePath, format);
                        saved = true;
                    }
                    else
                    {
                        // saved is overwritten for every slice, so for JPEG the return value
                        // reflects only the last slice's encoder result.
                        saved = EncodeAndSave(imageHelper, slice, slicePath, quality);
                    }
                    DisposeImage(slice);
                }
            }
            DisposeImage(source);
            return saved;
        }

        /// <summary>
        /// Integer luma: the weights 19595, 38469 and 7472 sum to 65536, so shifting right by 16
        /// gives a weighted average in 0..255. These are about 0.299, 0.587 and 0.114, the usual
        /// luma coefficients. Pure white (255, 255, 255) gives 255.
        /// </summary>
        internal int ToGrayscaleValue(Color color)
        {
            return (color.R * 19595 + color.G * 38469 + color.B * 7472) >> 16;
        }

        /// <summary>
        /// Mirrors SegmentImageRows across columns. Blank vertical stripes wider than spacing are
        /// removed and the content bands are packed from the left, each separated by spacing. The
        /// result overwrites the file at path, and with ten or fewer content columns the method
        /// returns false without writing.
        /// </summary>
        internal bool SliceImageColumns(string path, int quality, int spacing)
        {
            bool saved = false;
            Bitmap source = new Bitmap(path);
            List<int> contentColumns = new List<int>();
            for (int x = 0; x < GetImageWidth(source); x++)
            {
                bool blank = true;
                for (int y = 0; y < GetImageHeight(source); y++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        blank = false;
                        break;
                    }
                }
                if (!blank)
                    contentColumns.Add(x);
            }
            if (GetIntListCount(contentColumns) <= 10)
            {
                DisposeImage(source);
                return saved;
            }
            contentColumns.Add(GetImageWidth(source) + spacing + spacing);
            Image result = new Bitmap(GetImageWidth(source), GetImageHeight(source));
            Graphics graphics = (Graphics)CreateGraphics(result);
            ClearGraphics(graphics, GetWhiteColor());
            int bandStart = contentColumns[0];
            int targetLeft = spacing;
            for (int index = 2; index < GetIntListCount(contentColumns); index++)
            {
                if (contentColumns[index] - contentColumns[index - 1] <= spacing)
                    continue;
                int bandEnd = contentColumns[index - 1];
                int bandWidth = bandEnd - bandStart + 1;
                // A band whose width plus three spacings exceeds the image width returns true
                // early and leaves the file untouched, as the row version does.
                if (bandWidth + 3 * spacing > GetImageWidth(source))
                {
                    DisposeImage(result);
                    DisposeImage(source);
                    return true;
                }
                Rectangle region = new Rectangle(bandStart, 0, bandWidth, GetImageHeight(source));
                Rectangle destination = new Rectangle(targetLeft, 0, bandWidth, GetImageHeight(source));
                DrawImageRegion(graphics, source, destination, region, GraphicsUnit.Pixel);
                targetLeft += bandWidth;
                targetLeft += spacing;
                bandStart = contentColumns[index];
            }
            DisposeImage(source);
            if (FileExists(path))
                DeleteFile(path);
            ImageFormat format = (ImageFormat)GetEncoderFormat(imageHelper, path);
            if (format != GetJpegFormat())
            {
                SaveImage(result, path, format);
                saved = true;
            }
            else
            {
                saved = EncodeAndSave(imageHelper, result, path, quality);
            }
            DisposeImage(result);
            return saved;
        }

        /// <summary>
        /// Works column by column: more than 50 blank columns before a content column mark a split
        /// at that column minus offset. The image is cut into vertical slices of full height, saved
        /// beside the source.
        /// </summary>
        internal bool SliceImageRows(string path, int quality, int offset)
        {
            bool saved = false;
            Bitmap source = new Bitmap(path);
            List<int> splits = new List<int>();
            int blankRun = 0;
            int firstContentColumn = -1;
            for (int x = 0; x < GetImageWidth(source); x++)
            {
                bool blank = true;
                for (int y = 0; y < GetImageHeight(source); y++)
                {
                    if (!IsWhite(GetPixel2(source, x, y)))
                    {
                        if (firstContentColumn == -1)
                            firstContentColumn = x;
                        blank = false;
                        break;
                    }
                }
                if (blank)
                {
                    blankRun++;
                    continue;
                }
                if (blankRun > 50 && firstContentColumn != x)
                    splits.Add(x - offset);
                blankRun = 0;
            }
            int count = GetIntListCount(splits);
            if (count > 0)
            {
                for (int index = 0; index <= count; index++)
                {
                    int sliceLeft = 0;
                    int sliceWidth;
                    if (index == 0)
                    {
                        sliceWidth = splits[0];
                    }
                    else if (index != count)
                    {
                        sliceWidth = splits[index] - splits[index - 1];
                        sliceLeft = splits[index - 1];
                    }
                    else
                    {
                        // The last slice runs from the final split to the right edge, so the slice
                        // widths always add up to the full source width.
                        sliceWidth = GetImageWidth(source) - splits[index - 1];
                        sliceLeft = splits[index - 1];
                    }
                    Image slice = new Bitmap(sliceWidth, GetImageHeight(source));
                    Graphics graphics = (Graphics)CreateGraphics(slice);
                    ClearGraphics(graphics, GetWhiteColor());
                    Rectangle destination = new Rectangle(0, 0, GetImageWidth(slice), GetImageHeight(slice));
                    Rectangle region = new Rectangle(sliceLeft, 0, sliceWidth, GetImageHeight(source));
                    DrawImageRegion(graphics, source, destination, region, GraphicsUnit.Pixel);
                    // The folder part keeps its trailing backslash, and fileName is everything
                    // after it.
                    string slicePath = (string)RemoveFromIndex(path, LastIndexOfChar(path, '\\') + 1);
                    string fileName = (string)SubstringFrom(path, LastIndexOfChar(path, '\\') + 1);
                    // The slice name is the original file name with a looked-up substring replaced
                    // by a marker text, the index and the substring itself. If the file name lacks
                    // that substring, the slice path is the source path itself and the slice is
                    // skipped.
                    slicePath = (string)ConcatStrings(slicePath, ReplaceText(fileName, LookupString(25578), ConcatThree(LookupString(9452), index.ToString(), LookupString(25578))));
                    if (TextEquals(slicePath, path))
                    {
                        DisposeImage(slice);
                        continue;
                    }
                    if (FileExists(slicePath))
                        DeleteFile(slicePath);
                    // The format comes from the source path, not the slice path, so every slice is
                    // saved in the source's format.
                    ImageFormat format = (ImageFormat)GetEncoderFormat(imageHelper, path);
                    if (format != GetJpegFormat())
                    {
                        SaveImage(slice, slicePath, format);
                        saved = true;
                    }
                    else
                    {
                        saved = EncodeAndSave(imageHelper, slice, slicePath, quality);
                    }
                    DisposeImage(slice);
                }
            }
            DisposeImage(source);
            return saved;
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets Form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                DisposeObject(components);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first instance, so the embedded resource loader is ready before
        /// any instance field initializer calls LookupString.
        /// </summary>
        static ImageConverterForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// Resolves an integer token through the string table. Its result is typed object, and
        /// callers cast it to string where needed.
        /// </summary>
        internal static object LookupString(int token)
        {
            return StringResources.StringTable.GetString(token);
        }

        internal static bool InfoExists(object info)
        {
            return ((FileSystemInfo)info).Exists;
        }

        internal static object GetFullName(object info)
        {
            return ((FileSystemInfo)info).FullName;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so this cast accepts
        /// the value returned by GetControls.
        /// </summary>
        internal static object GetControlsEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// The token argument is not read; the method always returns CheckBox's type handle.
        /// </summary>
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return typeof(CheckBox).TypeHandle;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static bool TypesEqual(Type first, Type second)
        {
            return first == second;
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Returns the index the value was stored at. Duplicates are allowed, so a path can be
        /// queued twice.
        /// </summary>
        internal static int AddToList(object list, object value)
        {
            return ((ArrayList)list).Add(value);
        }

        internal static bool MoveNext16(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Passes any string to the helper: a format name from the combo box in GetTargetFormat, or
        /// a file path in the crop and slice routines.
        /// </summary>
        internal static object GetEncoderFormat(object helper, object name)
        {
            return ((ImageHelper)helper).GetImageFormat((string)name);
        }

        internal static void SetDialogDescription(object dialog, object description)
        {
            ((FolderBrowserDialog)dialog).Description = (string)description;
        }

        /// <summary>
        /// Returns the application's default settings instance, which GetLastSelectedPath casts
        /// back to its settings type.
        /// </summary>
        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        internal static object GetLastSelectedPath(object settings)
        {
            return ((swtoolbar.Properties.Settings)settings).KY_LastSelPath;
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        internal static void SetSelectedPath(object dialog, object path)
        {
            ((FolderBrowserDialog)dialog).SelectedPath = (string)path;
        }

        internal static DialogResult ShowDialog5(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetSelectedPath(object dialog)
        {
            return ((FolderBrowserDialog)dialog).SelectedPath;
        }

        internal static object GetFiles7(object directory)
        {
            return ((DirectoryInfo)directory).GetFiles();
        }

        internal static object GetExtension(object info)
        {
            return ((FileSystemInfo)info).Extension;
        }

        /// <summary>
        /// ToLower uses the current culture, so the lowercased form can vary between system
        /// locales.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static bool ListContains(object list, object value)
        {
            return ((ArrayList)list).Contains(value);
        }

        internal static object GetName(object info)
        {
            return ((FileSystemInfo)info).Name;
        }

        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        internal static object GetDirectories4(object directory)
        {
            return ((DirectoryInfo)directory).GetDirectories();
        }

        internal static object GetListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// String == compares ordinally and case-sensitively, and two nulls compare equal.
        /// </summary>
        internal static bool TextEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
        /// outside -32768..32767.
        /// </summary>
        internal static short ToInt16Text(object text)
        {
            return Convert.ToInt16((string)text);
        }

        internal static bool SaveWithEncoder(object helper, object bitmap, object path, int quality)
        {
            return ((ImageHelper)helper).TrySaveBitmapWithQuality((Bitmap)bitmap, (string)path, quality);
        }

        internal static void SaveImage(object image, object path, object format)
        {
            ((Image)image).Save((string)path, (ImageFormat)format);
        }

        internal static void DisposeImage(object image)
        {
            ((Image)image).Dispose();
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        internal static long GetFileLength(object file)
        {
            return ((FileInfo)file).Length;
        }

        internal static int GetListCount(object list)
        {
            return ((ArrayList)list).Count;
        }

        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static int GetImageWidth(object image)
        {
            return ((Image)image).Width;
        }

        internal static int GetImageHeight(object image)
        {
            return ((Image)image).Height;
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        /// <summary>
        /// Converting an int to int returns the same value.
        /// </summary>
        internal static int ToInt32(int value)
        {
            return Convert.ToInt32(value);
        }

        internal static int ParseInt32(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Throws OverflowException for values outside -32768..32767. ResizeImage's try catches
        /// that, so an over-large computed height leaves the source size in place.
        /// </summary>
        internal static short ToInt16(int value)
        {
            return Convert.ToInt16(value);
        }

        internal static void SaveThumbnail(object helper, object path, int width, int height, int quality)
        {
            ((ImageHelper)helper).SaveImageCopy((string)path, width, height, quality);
        }

        /// <summary>
        /// Returns -1 when the character is absent, which RemoveFromIndex and SubstringFrom then
        /// reject with ArgumentOutOfRangeException.
        /// </summary>
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Keeps the characters before index. For example, "C:\a\b.png" with index 4 gives "C:\a".
        /// </summary>
        internal static object RemoveFromIndex(object text, int index)
        {
            return ((string)text).Remove(index);
        }

        internal static object SubstringFrom(object text, int index)
        {
            return ((string)text).Substring(index);
        }

        internal static void SaveScaled(object helper, object sourcePath, object targetPath, int width, int height, int quality)
        {
            ((ImageHelper)helper).ResizeAndSave((string)sourcePath, (string)targetPath, width, height, quality);
        }

        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// Bounds are not checked here; coordinates outside the bitmap throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static Color GetPixel2(object bitmap, int x, int y)
        {
            return ((Bitmap)bitmap).GetPixel(x, y);
        }

        internal static void SetPixel2(object bitmap, int x, int y, Color color)
        {
            ((Bitmap)bitmap).SetPixel(x, y, color);
        }

        internal static object GetJpegFormat()
        {
            return ImageFormat.Jpeg;
        }

        internal static void MoveFile(object source, object destination)
        {
            File.Move((string)source, (string)destination);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static int Max(int first, int second)
        {
            return Math.Max(first, second);
        }

        internal static int Min(int first, int second)
        {
            return Math.Min(first, second);
        }

        /// <summary>
        /// The Graphics object returned here is not disposed by its callers in this class.
        /// </summary>
        internal static object CreateGraphics(object image)
        {
            return Graphics.FromImage((Image)image);
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void ClearGraphics(object graphics, Color color)
        {
            ((Graphics)graphics).Clear(color);
        }

        /// <summary>
        /// Copies the source rectangle into the destination rectangle. Because the crop and slice
        /// routines use equal sizes for both, pixels are copied without scaling.
        /// </summary>
        internal static void DrawImageRegion(object graphics, object image, Rectangle destination, Rectangle source, GraphicsUnit unit)
        {
            ((Graphics)graphics).DrawImage((Image)image, destination, source, unit);
        }

        /// <summary>
        /// Returns the helper's own success flag, which the crop and slice routines pass back as
        /// their result for JPEG output.
        /// </summary>
        internal static bool EncodeAndSave(object helper, object image, object path, int quality)
        {
            return ((ImageHelper)helper).TrySaveWithQuality((Image)image, (string)path, quality);
        }

        internal static int GetIntListCount(object list)
        {
            return ((List<int>)list).Count;
        }

        internal static Color FromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void MakeTransparent2(object bitmap, Color color)
        {
            ((Bitmap)bitmap).MakeTransparent(color);
        }

        /// <summary>
        /// Replaces every occurrence of oldValue. When oldValue is absent, the text is returned
        /// unchanged, which SliceImageRows detects by comparing against the source path.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static bool ObjectsEqual(object first, object second)
        {
            return StartupDialogs.DialogHelper.AreEqual(first, second);
        }

        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        internal static object GetFilesPattern(object directory, object pattern)
        {
            return ((DirectoryInfo)directory).GetFiles((string)pattern);
        }

        internal static int GetBitmapCount(object list)
        {
            return ((List<Bitmap>)list).Count;
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static void AddRangeItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetControlsOf(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlNameAlt(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformFormLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Called only from the static constructor, before any string lookup.
        /// </summary>
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
