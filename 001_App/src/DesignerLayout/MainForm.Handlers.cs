/*
 * Handles the main window's command and toggle events. Each command opens a child form by numeric
 * id through CreateChildForm. ApplyWindowState either shows such a form as its own window or hosts
 * it inside the main form, reusing an open hosted form whose Tag matches the id. Hosted forms are
 * tracked in OpenForms, which CloseChildWindows walks to close them when the main form closes.
 * ColorizeFaces gives every face of a SolidWorks part a random colour in the active configuration.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DesignerLayout
{
	internal partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyWindowState(int formId, bool standalone)
		{
			if (IsBusy)
			{
				return;
			}
			Form form = null;
			// Without room to host it, the request falls back to a separate window.
			if (!standalone && !HasSufficientSpace())
			{
				standalone = true;
			}
			// Only hosted mode looks for an already open form, so standalone requests always
			// create a new one.
			if (!standalone)
			{
				foreach (Form item in OpenForms)
				{
					if (item.Tag.ToString() == formId.ToString())
					{
						form = item;
						break;
					}
				}
			}
			if (form == null)
			{
				form = (Form)CreateChildForm(formId, false);
				if (form == null)
				{
					return;
				}
				// A standalone form is owned by SharedContext and returns here, so it is neither
				// added to OpenForms nor passed to ApplyFormLayout.
				if (standalone)
				{
					form.Refresh();
					form.Show(SharedContext);
					return;
				}
				// Hosted forms are refreshed while minimized at (-1000, -1000), and only then
				// restored to normal and shown.
				form.TopLevel = false;
				form.WindowState = FormWindowState.Minimized;
				form.Location = new Point(-1000, -1000);
				form.Refresh();
				form.WindowState = FormWindowState.Normal;
				form.Show();
				// A form whose Tag already holds 115884 is still shown and laid out, but it is not
				// retagged with formId or tracked in OpenForms.
				if (form.Tag == null || form.Tag.ToString() != global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(115884))
				{
					form.Tag = formId;
					OpenForms.Add(form);
				}
			}
			ApplyFormLayout(form);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnToggleClick(object sender, EventArgs e)
		{
			if (ActiveRequest == null)
			{
				return;
			}
			// The active request's Tag carries the form id, and this path always opens the form
			// standalone.
			ApplyWindowState(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(ActiveRequest.Tag), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPlaceholderLoad(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPlaceholderShown(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseChildWindows(object sender, FormClosingEventArgs e)
		{
			Control header = HeaderPanel;
			if (header.Visible)
			{
				header.Hide();
			}
			// Each child is moved off-screen, made visible and refreshed before it closes. An
			// exception from one form is swallowed, so the loop still closes the rest.
			for (int num = 0; num < OpenForms.Count; num++)
			{
				try
				{
					Form form = OpenForms[num];
					form.Location = new Point(-1000, -1000);
					form.Visible = true;
					form.Refresh();
					form.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFirstCommandClick(object sender, EventArgs e)
		{
			CreateChildForm(105, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSecondCommandClick(object sender, EventArgs e)
		{
			CreateChildForm(106, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnClearBinFolderClick(object sender, EventArgs e)
		{
			// Deletes every file and then every subfolder under the bin folder beside the
			// executable. The first failure silently ends the cleanup, but form 104 still opens.
			string path = Application.StartupPath + "\\bin";
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(path);
				FileInfo[] files = directoryInfo.GetFiles();
				foreach (FileInfo fileInfo in files)
				{
					File.Delete(fileInfo.FullName);
				}
				DirectoryInfo[] directories = directoryInfo.GetDirectories();
				foreach (DirectoryInfo dirInfo in directories)
				{
					Directory.Delete(dirInfo.FullName, recursive: true);
				}
			}
			catch (Exception)
			{
			}
			CreateChildForm(104, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFourthCommandClick(object sender, EventArgs e)
		{
			CreateChildForm(110, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnThirdCommandClick(object sender, EventArgs e)
		{
			CreateChildForm(109, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ColorizeFaces(ModelDoc2 model)
		{
			double result = 0.0;
			try
			{
				PartDoc partDoc = (PartDoc)model;
				string[] configNames = new string[1];
				configNames[0] = model.ConfigurationManager.ActiveConfiguration.Name;
				object[] bodies = (object[])partDoc.GetBodies2(0, true);
				foreach (object obj in bodies)
				{
					Body2 body = (Body2)obj;
					if (body == null)
					{
						continue;
					}
					body.GetFaces();
					for (Face2 face = (Face2)body.GetFirstFace(); face != null; face = face.GetNextFace() as Face2)
					{
						// Faces without their own material values start from the model's values,
						// and only the first three entries (red, green, blue) are replaced.
						object values = face.MaterialPropertyValues;
						if (values == null)
						{
							values = model.MaterialPropertyValues;
						}
						double[] colors = (double[])values;
						// A fresh Random is created for each face. Next(0, 255) returns 0 to 254,
						// so a draw of 128 becomes 128 / 255.0 ≈ 0.502.
						Random random = new Random();
						int red = random.Next(0, 255);
						Thread.Sleep(29);
						int green = random.Next(0, 255);
						Thread.Sleep(17);
						int blue = random.Next(0, 255);
						colors[0] = red / 255.0;
						colors[1] = green / 255.0;
						colors[2] = blue / 255.0;
						// The colour is written only to the active configuration named in
						// configNames.
						face.SetMaterialPropertyValues2(colors, (int)swInConfigurationOpts_e.swThisConfiguration, configNames);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// TitleLabel is disposed explicitly before the base form releases its own resources.
			if (disposing && TitleLabel != null)
			{
				TitleLabel.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
