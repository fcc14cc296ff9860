// The layout of ComponentSelectionForm, its component list, and the step that writes the list's order back to
// the assembly tree (ReorderAssemblyComponents, which nothing called), written from the form's fields, handlers and helpers.
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksAssemblyTools
{
    internal partial class ComponentSelectionForm
    {
        private void InitializeComponent()
        {
            ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false };
            list.KeyDown += this.ComponentListBox_KeyDown;
            this.componentListBox = list;
            Button up = new Button { Text = (string)this.resourceText1, AutoSize = true };
            up.Click += this.MoveUpButton_Click;
            Button down = new Button { Text = (string)this.resourceText2, AutoSize = true };
            down.Click += this.MoveDownButton_Click;
            Button apply = new Button { Text = (string)this.resourceText3, AutoSize = true };
            apply.Click += this.ApplyButton_Click;
            LinkLabel reload = new LinkLabel { Text = (string)this.resourceText4, AutoSize = true };
            reload.LinkClicked += this.ReloadLink_LinkClicked;
            LinkLabel help = new LinkLabel { Text = (string)this.resourceText5, AutoSize = true };
            help.LinkClicked += this.HelpLink_LinkClicked;
            Label status = new Label { AutoSize = true };
            this.control1 = up;
            this.control2 = down;
            this.control3 = apply;
            this.control4 = reload;
            this.control5 = help;
            this.control6 = status;
            this.confirmationOwner = this;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 64 };
            buttons.Controls.AddRange(new Control[] { up, down, apply, reload, help, status });
            this.Controls.Add(list);
            this.Controls.Add(buttons);
            this.ClientSize = new System.Drawing.Size(360, 420);
            this.Text = (string)this.resourceText6;
            this.Load += this.ComponentSelectionForm_Load;
        }

        /// <summary>Lists the top-level components of the active assembly in tree order; any other document lists none.</summary>
        private void LoadComponentList()
        {
            object items = ComponentSelectionForm.GetListItems(this.componentListBox);
            ComponentSelectionForm.ClearListItems(items);
            object document = ComponentSelectionForm.GetActiveModelDoc();
            bool isAssembly = document != null && ComponentSelectionForm.GetDocumentType(document) == (int)swDocumentTypes_e.swDocASSEMBLY;
            ComponentSelectionForm.SetControlText(this.control6, isAssembly ? ComponentSelectionForm.GetDocumentTitle(document) : this.resourceText7);
            ComponentSelectionForm.SetControlEnabled(this.control3, isAssembly);
            if (!isAssembly)
            {
                return;
            }
            foreach (object component in (object[])((IAssemblyDoc)document).GetComponents(true))
            {
                ((ListBox.ObjectCollection)items).Add(((Component2)component).Name2);
            }
        }

        /// <summary>Writes the list's order to the assembly tree: each listed component goes to the end in turn.</summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            object document = ComponentSelectionForm.GetActiveModelDoc();
            if (document == null || ComponentSelectionForm.GetDocumentType(document) != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return;
            }
            foreach (object name in (ListBox.ObjectCollection)ComponentSelectionForm.GetListItems(this.componentListBox))
            {
                object component = ComponentSelectionForm.GetComponentByName2(document, name);
                if (component != null)
                {
                    ComponentSelectionForm.ReorderAssemblyComponents(document, new object[] { component }, null, 0);
                }
            }
        }
    }
}
