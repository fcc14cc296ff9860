/*
 * Shows a DataTable in a grid on a form and keeps the window's placement between runs. The
 * constructor builds the controls and stores the table, the Load handler binds it to the grid, and
 * the closing handler saves form state under the same resource key that Load restores from.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SettingsStore;
using AppHelpers;

namespace DataGridApp {
    partial class MainForm : Form {
        private string text1 = GetResource(128262);
        private string text2 = GetResource(140248);
        private string text3 = GetResource(140340);
        private DataTable table;
        internal string currentFilter = "";
        private string text4 = GetResource(140432);
        private string text5 = GetResource(53922);
        private string text6 = GetResource(53974);
        private string text7 = GetResource(140500);
        private string text8 = GetResource(140552);

        private System.ComponentModel.IContainer __Fluent_Integer_Names__ = null;
        private MenuStrip toolStrip1;
        private ToolStripItem toolStripButton1;
        private DataGridView dataGridView1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripItem toolStripButton2;
        private ToolStripItem toolStripButton3;
        private ToolStripItem toolStripButton4;

        internal MainForm(DataTable dt) {
            InitializeComponents();

            // The grid is bound only in the Load handler, so the table must be set before the form
            // is shown.
            table = dt;
        }

        private void MainForm_Load(object sender, EventArgs e) {
            // Autosizing is off while the data source is assigned and set to AllCells afterwards,
            // so column widths are computed from the bound rows.
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView1.DataSource = table;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The grid's Tag carries the filter text, which is empty unless changed before Load.
            dataGridView1.Tag = currentFilter;

            SettingsManager.RestoreWindowLocation(this.FindForm(), GetResource(140604));
            ShellHelper.SetMoveable(this.FindForm(), true);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            SettingsManager.SaveFormState(this.FindForm(), GetResource(140604), false);
        }

        /// <summary>
        /// The base Dispose sits in a finally block, so it still runs if disposing the container
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (__Fluent_Integer_Names__ != null) {
                        __Fluent_Integer_Names__.Dispose();
                    }
                }
                finally {
                    base.Dispose(disposing);
                }
            }
            else {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// This is static so that the field initializers above can call it before any instance
        /// exists.
        /// </summary>
        internal static string GetResource(int id) {
            return Resources.ResourceLookup.GetString(id);
        }
    }
}
