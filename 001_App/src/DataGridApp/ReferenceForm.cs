/*
 * A Windows Forms dialog that shows the shared ReferenceHelper.ReferenceTable in a grid and can
 * refresh its looked-up values. The static constructor prepares embedded resources once, before
 * any instance is built. Each instance loads its resource strings, applies form settings, builds
 * its controls and then binds the grid. Refresh parses each row's first column and writes the
 * lookup result into its second column. Closing records the window state first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.ReferenceUi;
using ArgumentParsing;
using EmbeddedResources;
using SettingsPersistence;

namespace DataGridApp
{
	internal partial class ReferenceForm : Form
	{
	    static ReferenceForm()
	    {
	        // Runs once per type, before the first instance, so the string lookups in the instance
	        // constructor come after this initialization.
	        EmbeddedResourceLoader.EnsureInitialized();
	    }

	    internal ReferenceForm()
	    {
	        this.resourceText1 = StringResources.StringTable.GetString(185942);
	        this.resourceText2 = StringResources.StringTable.GetString(186010);
	        this.resourceText3 = StringResources.StringTable.GetString(186078);
	        this.resourceText4 = StringResources.StringTable.GetString(186106);
	        this.resourceText5 = StringResources.StringTable.GetString(186198);
	        this.resourceText6 = StringResources.StringTable.GetString(16938);
	        this.resourceText7 = StringResources.StringTable.GetString(8234);
	        ApplyFormSettings(this);
	        this.InitializeComponent();
	        // Binding comes after InitializeComponent, which is where the designer creates
	        // dataGrid.
	        this.dataGrid.DataSource = ReferenceHelper.ReferenceTable;
	    }

	    private void CloseButtonClick(object sender, EventArgs e)
	    {
	        // Called before Close so the form is still open while its state is read.
	        SettingsManager.BuildWindowStateString(this.FindForm(), StringResources.StringTable.GetString(186314), false);
	        this.Close();
	    }

	    private void RefreshButtonClick(object sender, EventArgs e)
	    {
	        // With no prior selection, only an empty lookup runs and the table is left unchanged.
	        if (ReferenceHelper.LastSelected == null)
	        {
	            ReferenceHelper.FindReferenceValue("", "", "");
	            return;
	        }
	        if (ReferenceHelper.ReferenceTable == null)
	        {
	            return;
	        }
	        foreach (DataRow dataRow in ((DataTable)ReferenceHelper.ReferenceTable).Rows)
	        {
	            string text = dataRow[0].ToString();
	            // Rows with an empty first cell are skipped. For the others, the resolver's third
	            // and second values become the lookup keys, and the result overwrites column 1.
	            if (text.Length != 0)
	            {
	                ArgumentResolver resolver = new ArgumentResolver(text);
	                string value = ReferenceHelper.FindReferenceValue(resolver.thirdValue, resolver.secondValue, "");
	                dataRow[1] = value;
	            }
	        }
	    }

		private object				resourceText1;
		private object				resourceText2;
		private object				resourceText3;
		private object				resourceText4;
		private System.ComponentModel.IContainer	components;
		private DataGridView		dataGrid;
		private Button				layoutState;
		private Panel				containerPanel;
		private Button				actionButton;
		private object				resourceText5;
		private object				resourceText6;
		private object				resourceText7;
	}
}
