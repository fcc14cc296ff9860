/*
 * When the form closes, passes its four setting controls and the settings key loaded in the
 * constructor to the settings manager.
 */
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using SolidWorks;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksFormTools
{
	internal partial class SolidWorksMainForm : Form
	{

        [DebuggerNonUserCode]
        private void SolidWorksMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            global::SettingsStore.SettingsManager.MatchesControlValue(this.GetSettingControls(), this.settingsKey);
        }

        /// <summary>
        /// The array order is fixed at 1 to 4, and each non-null field must be a Control or the
        /// cast throws InvalidCastException.
        /// </summary>
        [DebuggerNonUserCode]
        private Control[] GetSettingControls()
        {
            return new Control[]
        {
            (Control)this.settingControl1,
            (Control)this.settingControl2,
            (Control)this.settingControl3,
            (Control)this.settingControl4
        };
        }
    }
}
