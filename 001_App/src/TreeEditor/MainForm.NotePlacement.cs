/*
 * Maps an integer screen position into the selected node's coordinate space to move an annotation
 * there, and handles a link click, font selection and form disposal.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.sldworks;

namespace TreeEditor
{
	internal partial class MainForm : Form
	{
		private int ComputeSketchPoint(int c, int d, int e)
		{
			if (this.openFilter == null)
			{
				// With no open annotation there is nothing to move, and the method still returns
				// 0.
				return 0;
			}
			MathPoint mathPoint = (MathPoint)((MathUtility)this.mathUtility).CreatePoint(new double[]
			{
				(double)c,
				(double)d,
				0.0
			});
			// The inverse transform of the selected node maps the flat point (z of 0) into that
			// node's own space.
			mathPoint = (MathPoint)mathPoint.MultiplyTransform((MathTransform)GetInverseTransform(this.selectedNodeKey));
			double[] coordinates = (double[])mathPoint.ArrayData;
			SetAnnotationPosition(this.openFilter, coordinates[0], coordinates[1], 0.0);
			return 0;
		}

		private void HandleLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Authoring.ShellHelper.WriteIntegerLine(4);
		}

		private void ChooseFontClicked(object sender, EventArgs e)
		{
			FontDialog fontDialog = new FontDialog();
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				// The current text changes only when the dialog is confirmed.
				SetControlText(this.currentText, GetFontName(fontDialog.Font));
			}
		}

		protected override void Dispose(bool c)
		{
			if (c && this.components != null)
			{
				(this.components).Dispose();
			}
			base.Dispose(c);
		}
	}
}
