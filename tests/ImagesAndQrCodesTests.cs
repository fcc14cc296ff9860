using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using Xunit;

/// <summary>The image batch tools, the image preview and the about box opened through the launcher's id
/// table, and the crop, format and QR-code rules they rest on.</summary>
public class ImagesAndQrCodesTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "r3h-" + Guid.NewGuid().ToString("N"));

    public ImagesAndQrCodesTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            open.Close();
        }
        Directory.Delete(folder, true);
    }

    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

    private static object Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);

    private static Form Open(int id)
    {
        Form form = (Form)AppMonitor.FindOrCreateForm(id, false);
        Application.DoEvents();
        return form;
    }

    /// <summary>Writes a white picture with one black block (x, y, w, h) and returns its path.</summary>
    private string Picture(string name, int width, int height, Rectangle block, ImageFormat format)
    {
        string path = Path.Combine(folder, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (Bitmap bitmap = new Bitmap(width, height))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(Color.White);
            graphics.FillRectangle(Brushes.Black, block);
            bitmap.Save(path, format);
        }
        return path;
    }

    private static Size SizeOf(string path)
    {
        using (Image image = Image.FromFile(path))
        {
            return image.Size;
        }
    }

    /// <summary>Answers every modal window (the run's closing message) while the action runs.</summary>
    private static int AnswerDialogs(Action action)
    {
        int seen = 0;
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen++;
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            action();
        }
        return seen;
    }

    /// <summary>Ticks the extension boxes of the form's group whose text is in the list, and no other.</summary>
    private static void Extensions(Form form, string group, params string[] endings)
    {
        foreach (CheckBox box in Field<GroupBox>(form, group).Controls.OfType<CheckBox>())
        {
            box.Checked = endings.Contains(box.Text);
        }
    }

    [Fact]
    public void Batch_resizer_halves_the_ticked_kind_of_picture_in_the_whole_folder_tree()
    {
        string top = Picture("a.png", 400, 200, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        string deep = Picture(Path.Combine("sub", "c.png"), 300, 100, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        string other = Picture("b.bmp", 400, 200, new Rectangle(10, 10, 50, 50), ImageFormat.Bmp);
        Form form = Open(300);
        Field<TextBox>(form, "folderTextBox").Text = folder;
        Extensions(form, "extensionGroupBox", ".png");
        Field<RadioButton>(form, "halfSizeRadioButton").Checked = true;
        Field<CheckBox>(form, "overwriteCheckBox").Checked = true;

        Call(form, "ResizeButtonClick", form, EventArgs.Empty);

        Assert.Equal(new Size(200, 100), SizeOf(top));
        Assert.Equal(new Size(150, 50), SizeOf(deep));
        Assert.Equal(new Size(400, 200), SizeOf(other));
    }

    [Fact]
    public void Copy_mode_of_both_resizers_writes_each_picture_into_the_marked_folder_beside_its_own()
    {
        // The marked folder is the picture's folder with a hidden text appended (placeholders S192934 and S63262).
        string source = Picture(Path.Combine("sub", "a.png"), 400, 200, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        Form resizer = Open(300);
        Field<TextBox>(resizer, "folderTextBox").Text = folder;
        Extensions(resizer, "extensionGroupBox", ".png");
        Field<RadioButton>(resizer, "halfSizeRadioButton").Checked = true;
        Call(resizer, "ResizeButtonClick", resizer, EventArgs.Empty);
        Assert.Equal(new Size(200, 100), SizeOf(Path.Combine(folder, "subS192934", "a.png")));

        Form converter = Open(301);
        Field<TextBox>(converter, "pathTextBox").Text = Path.Combine(folder, "sub");
        Extensions(converter, "extensionGroup", ".png");
        Field<RadioButton>(converter, "halfSizeRadio").Checked = true;
        Call(converter, "OnResizeClick", converter, EventArgs.Empty);
        Assert.Equal(new Size(200, 100), SizeOf(Path.Combine(folder, "subS63262", "a.png")));
        Assert.Equal(new Size(400, 200), SizeOf(source));
    }

    [Fact]
    public void Batch_resizer_converts_the_picked_files_next_to_them_and_ends_with_a_message()
    {
        string kept = Picture("a.png", 40, 20, new Rectangle(1, 1, 5, 5), ImageFormat.Png);
        Picture("skip.png", 40, 20, new Rectangle(1, 1, 5, 5), ImageFormat.Png);
        Form form = Open(300);
        Field<TextBox>(form, "folderTextBox").Text = folder;
        Extensions(form, "extensionGroupBox", ".png");
        Field<CheckBox>(form, "nameFilterCheckBox").Checked = true;
        Field<TextBox>(form, "nameFilterTextBox").Text = "A";
        Field<ComboBox>(form, "extensionComboBox").Text = ".bmp";
        Field<CheckBox>(form, "deleteOriginalCheckBox").Checked = true;

        Assert.Equal(1, AnswerDialogs(() => Call(form, "ConvertButtonClick", form, EventArgs.Empty)));

        // The target format comes from ImageProcessor.GetImageFormat, whose endings are hidden texts: on the
        // placeholders every ending falls back to PNG, so the ".bmp" copy holds PNG data.
        Assert.False(File.Exists(kept));
        Assert.Equal(new Size(40, 20), SizeOf(kept + ".bmp"));
        Assert.True(File.Exists(Path.Combine(folder, "skip.png")));
        Assert.False(File.Exists(Path.Combine(folder, "skip.png.bmp")));
    }

    // With "delete original" and "keep smaller" both ticked only the larger of the two files goes (the original on a tie).
    [Fact]
    public void Batch_resizer_with_delete_original_and_keep_smaller_keeps_one_of_the_two_files()
    {
        string kept = Picture("a.png", 40, 20, new Rectangle(1, 1, 5, 5), ImageFormat.Png);
        Form form = Open(300);
        Field<TextBox>(form, "folderTextBox").Text = folder;
        Extensions(form, "extensionGroupBox", ".png");
        Field<ComboBox>(form, "extensionComboBox").Text = ".bmp";
        Field<CheckBox>(form, "deleteOriginalCheckBox").Checked = true;
        Field<CheckBox>(form, "keepSmallerCheckBox").Checked = true;

        AnswerDialogs(() => Call(form, "ConvertButtonClick", form, EventArgs.Empty));

        Assert.True(File.Exists(kept) != File.Exists(kept + ".bmp"));
    }

    // The resizer as the file tree's Open opens it, on a folder: resizing works without a conversion first.
    [Fact]
    public void Batch_resizer_opened_on_a_folder_resizes_the_pictures()
    {
        string top = Picture("a.png", 400, 200, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        Form form = new ImageBatchResizer.MainForm(folder);
        form.Show();
        Extensions(form, "extensionGroupBox", ".png");
        Field<RadioButton>(form, "halfSizeRadioButton").Checked = true;
        Field<CheckBox>(form, "overwriteCheckBox").Checked = true;

        Call(form, "ResizeButtonClick", form, EventArgs.Empty);

        Assert.Equal(new Size(200, 100), SizeOf(top));
    }

    [Fact]
    public void Batch_resizer_with_a_folder_that_is_not_there_finds_nothing_and_still_reports()
    {
        Form form = Open(300);
        Field<TextBox>(form, "folderTextBox").Text = Path.Combine(folder, "missing");
        Assert.Equal(1, AnswerDialogs(() => Call(form, "ConvertButtonClick", form, EventArgs.Empty)));
        Assert.Empty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
    }

    [Fact]
    public void Batch_resizer_folder_dialog_starts_at_the_last_folder_and_fills_the_folder_box()
    {
        string before = Factories.SettingsStore2.KY_LastSelPath;
        Factories.SettingsStore2.KY_LastSelPath = folder;
        try
        {
            Form form = Open(300);
            Assert.Equal(1, AnswerDialogs(() => Field<Button>(form, "control01").PerformClick()));
            Assert.Equal(folder, Field<TextBox>(form, "folderTextBox").Text);
            Assert.Equal(folder, swtoolbar.Properties.Settings.Default.KY_LastSelPath);
        }
        finally
        {
            Factories.SettingsStore2.KY_LastSelPath = before ?? "";
        }
    }

    [Fact]
    public void Image_converter_shrinks_only_pictures_wider_than_the_limit_plus_five_keeping_their_ratio()
    {
        string wide = Picture("wide.png", 1000, 600, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        string near = Picture("near.png", 803, 100, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        Form form = Open(301);
        Field<TextBox>(form, "pathTextBox").Text = folder;
        Extensions(form, "extensionGroup", ".png");
        Field<RadioButton>(form, "originalSizeRadio").Checked = false;
        Field<TextBox>(form, "maxWidthTextBox").Text = "800";
        Field<CheckBox>(form, "overwriteOriginalCheckBox").Checked = true;

        Call(form, "OnResizeClick", form, EventArgs.Empty);

        Assert.Equal(new Size(800, 480), SizeOf(wide));
        Assert.Equal(new Size(803, 100), SizeOf(near));
    }

    [Fact]
    public void Image_converter_stops_the_batch_on_a_quality_that_is_not_a_number()
    {
        string wide = Picture("wide.png", 1000, 600, new Rectangle(10, 10, 50, 50), ImageFormat.Png);
        Form form = Open(301);
        Field<TextBox>(form, "pathTextBox").Text = folder;
        Extensions(form, "extensionGroup", ".png");
        Field<RadioButton>(form, "halfSizeRadio").Checked = true;
        Field<CheckBox>(form, "overwriteOriginalCheckBox").Checked = true;
        Field<TextBox>(form, "qualityTextBox").Text = "high";

        TargetInvocationException error = Assert.Throws<TargetInvocationException>(() => Call(form, "OnResizeClick", form, EventArgs.Empty));
        Assert.IsType<FormatException>(error.InnerException);
        Assert.Equal(new Size(1000, 600), SizeOf(wide));
    }

    // The converter with "delete original" and "keep smaller" both ticked keeps one of the two files too.
    [Fact]
    public void Image_converter_with_delete_original_and_keep_smaller_keeps_one_of_the_two_files()
    {
        string kept = Picture("a.png", 40, 20, new Rectangle(1, 1, 5, 5), ImageFormat.Png);
        Form form = Open(301);
        Field<TextBox>(form, "pathTextBox").Text = folder;
        Extensions(form, "extensionGroup", ".png");
        Field<ComboBox>(form, "targetFormatBox").Text = ".bmp";
        Field<CheckBox>(form, "deleteOriginalCheckBox").Checked = true;
        Field<CheckBox>(form, "keepSmallerCheckBox").Checked = true;

        AnswerDialogs(() => Call(form, "OnConvertClick", form, EventArgs.Empty));

        Assert.True(File.Exists(kept) != File.Exists(kept + ".bmp"));
    }

    // The converter's trim on content that starts in the top left corner keeps row 0 and column 0.
    [Fact]
    public void Image_converter_trim_keeps_content_that_starts_on_the_first_row_and_column()
    {
        string source = Picture("corner.png", 400, 300, new Rectangle(0, 0, 100, 50), ImageFormat.Png);
        string target = Path.Combine(folder, "trimmed.png");
        Form form = Open(301);
        object[] args = { source, target, 90, 0, 0 };

        Assert.True((bool)Call(form, "TrimBorders", args));
        Assert.Equal(new Size(99, 49), SizeOf(target));
    }

    [Fact]
    public void Crop_borders_cuts_the_white_margin_down_to_the_content_plus_the_margin()
    {
        string source = Picture("scan.png", 400, 300, new Rectangle(100, 100, 100, 50), ImageFormat.Png);
        string target = Path.Combine(folder, "cropped.png");
        Form form = Open(300);
        int width = 0;
        object[] args = { source, target, 90, 10, width };

        Assert.True((bool)Call(form, "CropImage", args));
        // Content 100..199 x 100..149 widened by 10 gives 90..209 x 90..159: right - left by bottom - top.
        Assert.Equal(119, (int)args[4]);
        Assert.Equal(new Size(119, 69), SizeOf(target));

        // Content that already reaches the edges leaves nothing to cut: no file, false.
        string full = Picture("full.png", 100, 100, new Rectangle(0, 0, 100, 100), ImageFormat.Png);
        string none = Path.Combine(folder, "none.png");
        Assert.False((bool)Call(form, "CropImage", full, none, 90, 10, 0));
        Assert.False(File.Exists(none));
    }

    [Fact]
    public void Slicing_closes_up_the_blank_gaps_between_rows_of_content()
    {
        // Two bands of 20 rows with a gap of 100 rows between them; spacing 10 stacks them 10 rows apart.
        string path = Path.Combine(folder, "rows.png");
        using (Bitmap bitmap = new Bitmap(200, 300))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(Color.White);
            graphics.FillRectangle(Brushes.Black, 0, 50, 200, 20);
            graphics.FillRectangle(Brushes.Black, 0, 170, 200, 20);
            bitmap.Save(path, ImageFormat.Png);
        }
        Form form = Open(300);

        Assert.True((bool)Call(form, "TrySliceRows", path, 90, 10));

        using (Bitmap result = new Bitmap(path))
        {
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), result.GetPixel(5, 15).ToArgb());    // first band at 10..29
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(5, 35).ToArgb());    // 10-row gap
            Assert.Equal(Color.Black.ToArgb(), result.GetPixel(5, 45).ToArgb());    // second band at 40..59
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(5, 100).ToArgb());
        }
        // Ten or fewer rows of content leave the file alone.
        string thin = Picture("thin.png", 50, 50, new Rectangle(0, 0, 50, 5), ImageFormat.Png);
        Assert.False((bool)Call(form, "TrySliceRows", thin, 90, 10));
    }

    [Fact]
    public void Image_preview_fits_its_window_to_an_image()
    {
        // 400 x 300 gets 50 and 100 pixels of frame; a small image gets the 200 x 150 minimum.
        using (Bitmap large = new Bitmap(400, 300))
        using (Bitmap small = new Bitmap(120, 40))
        {
            Form big = (Form)Activator.CreateInstance(typeof(ImagePreview.ImagePreviewForm), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { large }, null);
            Assert.Equal(new Size(450, 400), big.Size);
            Assert.Equal(new Size(400, 300), Field<PictureBox>(big, "pictureBox").Size);
            Form little = (Form)Activator.CreateInstance(typeof(ImagePreview.ImagePreviewForm), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { small }, null);
            Assert.Equal(new Size(200, 150), little.Size);
            big.Dispose();
            little.Dispose();
        }
    }

    [Fact]
    public void Image_preview_of_a_file_that_is_not_there_closes_at_once()
    {
        Type type = typeof(ImagePreview.ImagePreviewForm);
        Form form = (Form)Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { Path.Combine(folder, "none.png") }, null);
        Assert.Null(Field<PictureBox>(form, "pictureBox").Image);
        Assert.Null(Field<PictureBox>(form, "pictureBox").ImageLocation);
    }

    [Fact]
    public void About_box_without_its_logo_file_shows_the_placeholder_and_hides_help()
    {
        Form form = Open(303);
        Assert.Equal("S385284", form.Text);
        Assert.False(Field<PictureBox>(form, "logoPictureBox").Visible);
        Assert.True(Field<Label>(form, "placeholderControl").Visible);
        Assert.False(Field<Button>(form, "helpButton").Visible);
        Field<Button>(form, "dialogControl4").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void About_box_with_its_logo_file_shows_the_logo_and_sizes_itself_to_it()
    {
        // The logo's name is a hidden text: the placeholder S386516 right after the exe folder.
        string logo = AppStorage.UserDataStore.GetExecutableFolder() + "S386516";
        Picture("logo.png", 300, 90, new Rectangle(0, 0, 10, 10), ImageFormat.Png);
        File.Copy(Path.Combine(folder, "logo.png"), logo, true);
        try
        {
            Form form = new ImageViewer.AboutForm("topic");
            form.Show();
            Application.DoEvents();
            PictureBox box = Field<PictureBox>(form, "logoPictureBox");
            // The logo box loads from its ImageLocation in the background; wait for it (2 s at most).
            for (int i = 0; i < 40 && box.Width != 300; i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.True(Field<Button>(form, "helpButton").Visible);
            Assert.False(Field<Label>(form, "placeholderControl").Visible);
            Assert.Equal(new Size(300, 90), box.Image.Size);
            Assert.Equal(360, form.Width);
            Assert.Equal(box.Top + 90 + 80, form.Height);
            form.Close();
        }
        finally
        {
            File.Delete(logo);
        }
    }

    [Fact]
    public void Qr_builder_moves_up_to_the_version_a_text_fits_and_reports_a_text_no_version_takes()
    {
        EventArgsHolder.QrCodeBuilder builder = new EventArgsHolder.QrCodeBuilder();
        builder.Version = 1;
        Image small = builder.EncodeToImage("short");
        Image longer = builder.EncodeToImage(new string('x', 200));
        Assert.NotNull(small);
        Assert.True(longer.Width > small.Width);

        string message = "";
        Assert.Null(builder.EncodeFirstFittingVersion(new string('x', 3000), ref message));
        Assert.NotEqual("", message);
    }

    // An output path that is a bare file name goes to the current folder (it was only logged, and nothing saved).
    [Fact]
    public void Resize_and_save_of_both_image_helpers_writes_a_bare_file_name_into_the_current_folder()
    {
        string source = Picture("s.png", 300, 200, new Rectangle(1, 1, 5, 5), ImageFormat.Png);
        string before = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(folder);
        try
        {
            Assert.Equal(0, AnswerDialogs(() => new ImageUtilities.ImageHelper().ResizeAndSave(source, "one.png", 40, 20, 90)));
            Assert.Equal(0, AnswerDialogs(() => new ImageProcessing.ImageProcessor().GenerateThumbnailFile(source, "two.png", 40, 20, 90)));
        }
        finally
        {
            Directory.SetCurrentDirectory(before);
        }
        Assert.Equal(new Size(40, 20), SizeOf(Path.Combine(folder, "one.png")));
        Assert.Equal(new Size(40, 20), SizeOf(Path.Combine(folder, "two.png")));
    }

    // The captioned canvas comes back as JPEG bytes (it was encoded into a stream that was dropped).
    [Fact]
    public void Text_image_of_both_image_helpers_returns_the_canvas_as_jpeg()
    {
        string source = Picture("s.png", 20, 10, new Rectangle(0, 0, 20, 10), ImageFormat.Png);
        foreach (byte[] data in new[] { new ImageUtilities.ImageHelper().DrawTextImage(source, 120, 80),
            new ImageProcessing.ImageProcessor().CreateTextImage(source, 120, 80) })
        {
            using (Bitmap canvas = new Bitmap(new MemoryStream(data)))
            {
                Assert.Equal(ImageFormat.Jpeg, canvas.RawFormat);
                Assert.Equal(new Size(120, 80), canvas.Size);
                Assert.True(canvas.GetPixel(5, 5).R < 60 && canvas.GetPixel(100, 5).R > 200);
            }
        }
    }

    [Fact]
    public void Image_helper_crop_starts_at_the_offset_but_never_runs_past_the_edge()
    {
        ImageUtilities.ImageHelper helper = new ImageUtilities.ImageHelper();
        using (Bitmap source = new Bitmap(300, 200))
        {
            using (Graphics graphics = Graphics.FromImage(source))
            {
                graphics.Clear(Color.White);
                graphics.FillRectangle(Brushes.Black, 250, 0, 50, 200);
            }
            // Excess 200 > offset 50: the crop starts at 50. Excess 30 < offset 100: it starts at 30.
            using (Image cut = helper.ResizeImage(source, 100, 170, 50, 100))
            {
                Assert.Equal(new Size(100, 170), cut.Size);
            }
            using (Image cut = helper.ResizeImage(source, 60, 50, 500, 0))
            {
                // Excess 240 < 500: the crop ends at the right edge, inside the black strip.
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)cut).GetPixel(10, 10).ToArgb());
            }
            using (Image whole = helper.ResizeImage(source, 400, 400, 10, 10))
            {
                Assert.Equal(new Size(300, 200), whole.Size);
            }
        }
    }
}
