/*
 * Runs the preference form's event handling: it rebuilds the embedded toolbar form, passes the
 * setting controls to SettingsPersistence.SettingsManager when the toolbar is rebuilt and when the
 * form closes, writes saved integer user preferences back to SolidWorks, and pans the model view
 * toward a screenshot's content. OnExportStateChanged and OnFormClosing both get their control
 * list from GetSettingControls and pass settingsKey with it, so the two calls see the same
 * controls in the same order. AlignViewToImage measures the drawn content with GetContentBounds,
 * compares the four blank margins, and translates the view to even out the uneven ones.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolidWorksPreferenceTool;
using logostr = SheetMetalTools.SheetMetalHelper;
using sw = AppStorage.UserDataStore;
using sldWorks = SolidWorksAutomation2.SolidWorksLauncher;
using swConst = PptAuthorTools.PresentationAddin;
using PoPo = SwToolbarApp.ToolbarForm;
using string2outputForm = ImageUtilities.ImageHelper;
using PoPoPelize = SwToolbarForms.ToolbarForm;
using UpdateUtils = DrawingDocs.SlideExporter;

namespace SolidWorksPreferenceTool
{
    internal partial class PreferenceForm : Form
    {
        internal PreferenceForm()
        {
            // 此调用是设计器所必需的。
            this.InitializeComponent();
            // 在 InitializeComponent() 调用之后添加任何初始化。
            this.imageHelper = new string2outputForm();
        }

        ///<summary>
        ///重新创建工具栏窗体并刷新界面状态.
        ///</summary>
        ///<param name = "sender" > The source of the event.</param>
        ///<param name = "e" > The <see cref="EventArgs" /> instance containing the event data.</param>
        internal void OnExportStateChanged(object sender, EventArgs e)
        {
            // suppressEvents stays true while the settings call runs and the toolbar is rebuilt.
            // It is cleared before OnFormLoad and OnOptionChanged are called directly with null
            // arguments.
            this.suppressEvents = true;
            SettingsPersistence.SettingsManager.IndexOfKey(this.GetSettingControls(), this.settingsKey);
            // Each run builds a new toolbar form and overwrites toolbarForm. Its presentation host
            // is moved under presentationParent and its splitter panel is hidden, so only the
            // presentation area appears inside this form.
            this.toolbarForm = new PoPoPelize(this.toolbarTitle, this.FindForm());
            this.toolbarForm.PresentationHost.Parent = this.presentationParent;
            this.toolbarForm.SplitterPanel.Visible = false;
            this.suppressEvents = false;
            // OnFormLoad ignores sender and e, so the nulls are harmless here; the call brings the
            // mode panels back in line with the radio buttons.
            this.OnFormLoad(null, null);
            this.OnOptionChanged(null, null);
        }

        ///<summary>
        ///Handles the FormClosing event of the PreferenceForm control.
        ///</summary>
        ///<param name = "sender" > The source of the event.</param>
        ///<param name = "e" > The <see cref="System.Windows.Forms.FormClosingEventArgs" /> instance containing the event data.</param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            SettingsPersistence.SettingsManager.MatchesControlText(this.GetSettingControls(), this.settingsKey);
        }

        /// <summary>
        /// 返回与设置键关联的控件.
        /// </summary>
        private System.Windows.Forms.Control[] GetSettingControls()
        {
            // The array has twenty-two entries in a fixed order: nineteen numbered setting
            // controls, secondModePanel and the two mode radio buttons. firstModePanel is not in
            // the list.
            return new System.Windows.Forms.Control[]
            {
                this.settingControl01, this.settingControl02, this.settingControl03, this.settingControl04, this.settingControl05,

                this.settingControl06, this.settingControl07, this.settingControl08, this.settingControl09, this.settingControl10,

                this.settingControl11, this.settingControl12, this.settingControl13, this.settingControl14, this.settingControl15,

                this.settingControl16, this.settingControl17, this.settingControl18, this.secondModePanel, this.firstModeRadio,

                this.secondModeRadio, this.settingControl19
            };
        }

        /// <summary>
        /// 恢复保存的系统选项值.
        /// </summary>
        private void RestoreUserPreferences()
        {
            // Each line gets the application again and writes back one saved integer. The fields
            // start at -1 for savedPreference6 and at 0 for the others, so calling this before
            // they are filled writes those defaults.
            sldWorks.GetApplication().SetUserPreferenceIntegerValue(6, this.savedPreference6);
            sldWorks.GetApplication().SetUserPreferenceIntegerValue(305, this.savedPreference305);
            sldWorks.GetApplication().SetUserPreferenceIntegerValue(99, this.savedPreference99);
            sldWorks.GetApplication().SetUserPreferenceIntegerValue(209, this.savedPreference209);
            // Apart from the restore, a BaseYear of 2011 disables legacyOptionsPanel; any other
            // year leaves it as it is.
            if (swConst.BaseYear == 2011)
            {
                this.legacyOptionsPanel.Enabled = false;
            }
        }

        /// <summary>
        /// 根据截图中内容的位置平移模型视图, 使内容居中.
        /// </summary>
        /// <returns></returns>
        private bool AlignViewToImage(string imagePath, SolidWorks.Interop.sldworks.ModelView view, double[] pixelsPerUnit)
        {
            // The image and its Bitmap copy are both disposed as soon as the margins are measured,
            // which also releases the file that Image.FromFile keeps open.
            System.Drawing.Image image = System.Drawing.Image.FromFile(imagePath);
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image);
            System.Drawing.Rectangle bounds = this.GetContentBounds(bitmap);

            int imageWidth = image.Width;
            int imageHeight = image.Height;
            // minMargin is 2% of the width, rounded, so a 1000-pixel-wide image gives 20. The
            // right and bottom margins are whatever is left after the content's offset and size.
            int minMargin = Convert.ToInt32(image.Width * 0.02);
            int left = bounds.X;
            int right = image.Width - left - bounds.Width;
            int top = bounds.Y;
            int bottom = image.Height - top - bounds.Height;
            bitmap.Dispose();
            image.Dispose();

            // When three or four margins are under minMargin, the content already fills the frame
            // on most sides, so the view is not moved and the method returns false.
            int tightMargins = 0;
            if (left < minMargin)
                tightMargins++;
            if (right < minMargin)
                tightMargins++;
            if (top < minMargin)
                tightMargins++;
            if (bottom < minMargin)
                tightMargins++;
            if (tightMargins >= 3)
                return false;

            bool shiftHorizontally = false;
            int horizontalSpace = left + right;
            // The test uses integer division. With left 100 and right 300 the space is 400 and the
            // gap of 200 exceeds 133, so the view is shifted; with left 180 and right 220 the gap
            // of 40 is too small.
            if (Math.Abs(left - right) > horizontalSpace / 3 && horizontalSpace > minMargin)
                shiftHorizontally = true;

            bool shiftVertically = false;
            int verticalSpace = top + bottom;
            if (Math.Abs(top - bottom) > verticalSpace / 3 && verticalSpace > minMargin)
                shiftVertically = true;

            if (!shiftVertically && !shiftHorizontally)
                return false;

            // scale is taken from the width when both side margins exceed minMargin, and otherwise
            // from the height when both top and bottom margins do. If neither pair qualifies, the
            // method returns false without moving the view.
            double scale;
            if (left > minMargin && right > minMargin)
                scale = bounds.Width / pixelsPerUnit[0];
            else if (top > minMargin && bottom > minMargin)
                scale = bounds.Height / pixelsPerUnit[1];
            else
                return false;

            if (shiftVertically)
            {
                // The sign follows the larger margin: a larger bottom margin gives a negative
                // offset and a larger top margin a positive one.
                double expectedMargin = (imageHeight - scale * pixelsPerUnit[1]) / 2d;
                double offset;
                if (bottom > top)
                    offset = -(bottom - expectedMargin);
                else
                    offset = top - expectedMargin;
                view.TranslateBy(0d, offset / scale * this.translateFactor);
            }

            if (shiftHorizontally)
            {
                // When scale came from the width, scale * pixelsPerUnit[0] equals bounds.Width, so
                // expectedMargin is half the total side space. With left 100 and right 300 it is
                // 200, offset is 300 - 200 = 100, and TranslateBy receives 100 / scale *
                // translateFactor.
                double expectedMargin = (imageWidth - scale * pixelsPerUnit[0]) / 2d;
                double offset;
                if (left > right)
                    offset = -(left - expectedMargin);
                else
                    offset = right - expectedMargin;
                view.TranslateBy(offset / scale * this.translateFactor, 0d);
            }

            // Reaching this line means at least one TranslateBy call has already run; the result
            // is true only if scale is positive.
            return scale > 0d;
        }

        ///<summary>
        ///Gets the bitmap file area.
        ///</summary>
        ///<returns>Rectangle.</returns>
        private System.Drawing.Rectangle GetContentBounds(System.Drawing.Bitmap bitmap)
        {
            int left = 0;
            int right = bitmap.Width - 1;
            int top = 0;
            int bottom = bitmap.Height - 1;
            bool leftFound = false, rightFound = false, topFound = false, bottomFound = false;
            // A pixel counts as content when R + G + B is below 700, out of a possible 765, so
            // white and near-white pixels count as background.
            int threshold = 700;
            int lastRow = bitmap.Height - 1;
            // startColumn ends as the highest column that was scanned in full without finding
            // content, or 0 if there is none. The top and bottom scans start from that column.
            int startColumn = 0;

            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    System.Drawing.Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R + pixel.G + pixel.B < threshold)
                    {
                        left = x;
                        leftFound = true;
                        break;
                    }
                    if (y == lastRow)
                        startColumn = Math.Max(startColumn, x);
                }
                if (leftFound)
                    break;
            }

            for (int x = right; x >= 0; x--)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    System.Drawing.Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R + pixel.G + pixel.B < threshold)
                    {
                        right = x;
                        rightFound = true;
                        break;
                    }
                }
                if (rightFound)
                    break;
            }

            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = startColumn; x < bitmap.Width; x++)
                {
                    System.Drawing.Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R + pixel.G + pixel.B < threshold)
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
                for (int x = startColumn; x < bitmap.Width; x++)
                {
                    System.Drawing.Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.R + pixel.G + pixel.B < threshold)
                    {
                        bottom = y;
                        bottomFound = true;
                        break;
                    }
                }
                if (bottomFound)
                    break;
            }

            // If no pixel passes the threshold, each edge keeps its start value and the whole
            // bitmap is returned. Width is right - left, so content in columns 10 to 19 gives X 10
            // and Width 9.
            left = Math.Max(0, left);
            right = Math.Min(bitmap.Width - 1, right);
            top = Math.Max(0, top);
            bottom = Math.Min(bitmap.Height - 1, bottom);
            return new System.Drawing.Rectangle(left, top, right - left, bottom - top);
        }

        ///<summary>
        ///Handles the Load event of the PreferenceForm control.
        ///</summary>
        ///<param name = "sender" > The source of the event.</param>
        ///<param name = "e" > The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            this.firstModePanel.Enabled = this.firstModeRadio.Checked;
            this.secondModePanel.Enabled = this.secondModeRadio.Checked;
        }
    }
}
