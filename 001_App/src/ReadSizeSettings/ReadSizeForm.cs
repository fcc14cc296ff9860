/*
 * Dialog that restores four radio-button states and one text value from a single stored
 * application setting when it loads, and writes them back when it closes. The constructor fetches
 * its UI strings from resources, builds the designer controls, then keeps the path list it was
 * given. The load and closing handlers share one positional format: option1 to option4 as
 * "True"/"False" text, then the value control's text. Errors in either handler are caught and
 * their message is passed to ObjectReleaser.wTmbKpeSNLL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AppHost;
using Listing;
using ResourceProvider;
using swtoolbar.Properties;

namespace ReadSizeSettings
{

    partial class ReadSizeForm : Form
    {
        /// <summary>
        /// Label strings filled from ResourceLoader in the constructor, one numbered resource each.
        /// </summary>
        private string uiText1;
        private string uiText2;
        private string uiText3;
        private string uiText4;
        private string uiText5;
        private string uiText6;
        private string uiText7;
        /// <summary>
        /// The path list passed to the constructor, stored as given.
        /// </summary>
        List<string> documentPaths;
        private object designerControl1;
        private string uiText8;
        private string uiText9;
        private string uiText10;
        private string uiText11;
        private string uiText12;
        private string uiText13;
        private string uiText14;
        private string uiText15;
        private string uiText16;

        private IContainer components;
        private RadioButton option1RadioButton;
        private RadioButton option2RadioButton;
        private object designerControl2;
        private object designerControl3;
        private object designerControl4;
        private RadioButton option3RadioButton;
        private RadioButton option4RadioButton;
        private object designerControl5;
        private object designerControl6;
        private Control valueControl;

        internal ReadSizeForm(List<string> paths)
        {
            // These strings are fetched before InitializeComponent runs.
            uiText1 = ResourceLoader.GetString(126146);
            uiText2 = ResourceLoader.GetString(126198);
            uiText3 = ResourceLoader.GetString(126250);
            uiText4 = ResourceLoader.GetString(39252);
            uiText5 = ResourceLoader.GetString(126302);
            uiText6 = ResourceLoader.GetString(126394);
            uiText7 = ResourceLoader.GetString(39476);
            uiText8 = ResourceLoader.GetString(126702);
            uiText9 = ResourceLoader.GetString(126858);
            uiText10 = ResourceLoader.GetString(37584);
            uiText11 = ResourceLoader.GetString(126910);
            uiText12 = ResourceLoader.GetString(126962);
            uiText13 = ResourceLoader.GetString(127054);
            uiText14 = ResourceLoader.GetString(127170);
            uiText15 = ResourceLoader.GetString(127222);
            uiText16 = ResourceLoader.GetString(127314);
            InitializeComponent();
            // Assigned after InitializeComponent, so the list is not set yet while the controls
            // are being built.
            documentPaths = paths;

        }

        private void ReadSizeForm_Load(object sender, System.EventArgs args)
        {
            DocumentService.SetTopMost(FindForm(), true);
            try
            {
                {
                    string saved = global::swtoolbar.Properties.Settings.Default.Convert_ReadSizeToPPT;
                    // The setting is split on commas and read by position. For example,
                    // "True,False,False,False,12" checks option1, unchecks the other three and
                    // sets the value text to "12".
                    string[] values = saved.Split(new char[] { ',' });

                    // A shorter list leaves the remaining controls at their designer defaults. An
                    // empty setting still splits into one empty entry, which Convert.ToBoolean
                    // rejects, so control jumps to the catch block.
                    if (values.Length > 0)
                    {
                        // Any entry other than "True"/"False" (any case) throws FormatException.
                        // Controls assigned before that entry keep their new state.
                        option1RadioButton.Checked = Convert.ToBoolean(values[0]);
                    }

                    if (values.Length > 1)
                    {
                        option2RadioButton.Checked = Convert.ToBoolean(values[1]);
                    }

                    if (values.Length > 2)
                    {
                        option3RadioButton.Checked = Convert.ToBoolean(values[2]);
                    }

                    if (values.Length > 3)
                    {
                        option4RadioButton.Checked = Convert.ToBoolean(values[3]);
                    }

                    if (values.Length > 4)
                    {
                        valueControl.Text = values[4];
                    }
                }
            }
            catch (System.Exception ex)
            {
                ObjectReleaser.wTmbKpeSNLL(ex.Message);
            }
        }

        private void ReadSizeForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs args)
        {
            try
            {
                {
                    // The string is built in the same order the load handler reads it, so the two
                    // must be changed together.
                    string value = option1RadioButton.Checked.ToString();

                    // Each entry is joined with the separator string returned for resource 3634.
                    value += ResourceLoader.GetString(3634) + option2RadioButton.Checked.ToString();
                    value += ResourceLoader.GetString(3634) + option3RadioButton.Checked.ToString();
                    value += ResourceLoader.GetString(3634) + option4RadioButton.Checked.ToString();
                    value += ResourceLoader.GetString(3634) + valueControl.Text;

                    global::swtoolbar.Properties.Settings.Default.Convert_ReadSizeToPPT = value;
                    // Save persists the new value so the next load can read it.
                    global::swtoolbar.Properties.Settings.Default.Save();
                }
            }
            catch (System.Exception ex)
            {
                ObjectReleaser.wTmbKpeSNLL(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
