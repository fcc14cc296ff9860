/*
 * Handlers for a calculator form that export a computed table and react to form controls.
 * ExportTable recalculates, reads a table from command and bodyBox, then either writes a file at a
 * built path and hands that path to the supplied model, or sends the table to a sheet writer. The
 * other handlers mirror a checkbox onto two panels, update loadButton by priority, and recalculate
 * on mouse-up.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrawingTables;
using Reporting;
using SolidWorks.Interop.sldworks;
using Excel = Microsoft.Office.Interop.Excel;
using swconst = SolidWorks.Interop.swconst;

namespace Calculator
{
	internal partial class BracketForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ExportTable(bool insertIntoModel, IModelDoc2 model)
		{
			s4KnObw8M1TKKETvh37(bodyBox, null);
			Recalculate(true);
			// The table is read only after Recalculate(true), so it reflects the fresh results.
			DataTable table = (DataTable)LlAcTeH9nt1NhyxpxgM(command, bodyBox);
			// The first three entries of a collection taken from the table each receive their own
			// looked-up value.
			SMM2KSH8PYc1Yi5A4ks(j4G4l2HWYabGIwNl2Z6(O4l6qoHngWPaKMYgfcF(table), 0), gOyrk5wP7hjw35XoyAj(38020));
			SMM2KSH8PYc1Yi5A4ks(j4G4l2HWYabGIwNl2Z6(O4l6qoHngWPaKMYgfcF(table), 1), gOyrk5wP7hjw35XoyAj(38030));
			SMM2KSH8PYc1Yi5A4ks(j4G4l2HWYabGIwNl2Z6(O4l6qoHngWPaKMYgfcF(table), 2), gOyrk5wP7hjw35XoyAj(38040));
			s4KnObw8M1TKKETvh37(bodyBox, null);
			// A false flag or a null model both fall through to the sheet writer, so exactly one
			// output branch runs.
			if (insertIntoModel && model != null)
			{
				string path = (string)S5SjFqwSjlDZH75Ta11(enUoONwbds6fNfAvg2A(), gOyrk5wP7hjw35XoyAj(38048));
				string text = (string)xyybDQHVhAjMwoeBYs5(command, bodyBox);
				CurveFileHelper helper = new CurveFileHelper();
				Y5KuaqHr7N8ANCiEoGK(helper, path, text, BLGOT1H7scPgNXwt2T6());
				// The same path just written is passed on, so the file must exist first.
				bb4imqHY7BKRod2et4v(model, path, false, 0.0, 0.0, 0.0);
				return;
			}
			SheetWriter writer = new SheetWriter(table, null);
			j6J0r8wZEd9i31Juma9(writer, gOyrk5wP7hjw35XoyAj(38086));
			EHkLYyHAtGUcn5sgmnm(writer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToggleButtons(object sender, EventArgs e)
		{
			// The panels get the checkbox value and its negation, so they always receive opposite
			// values.
			sfZUaCHcoSBgRthJdlj(expandedPanel, qjljxbHDl8h7iEwi6Jc(expandCheckBox));
			sfZUaCHcoSBgRthJdlj(collapsedPanel, !qjljxbHDl8h7iEwi6Jc(expandCheckBox));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCancelClick(object sender, EventArgs e)
		{
			BptdxHHZn5RRfnFGWKM(clockLabel);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleMouseUp(object sender, MouseEventArgs e)
		{
			Recalculate(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateStatusLabels(object sender, EventArgs e)
		{
			// Checks run in order and the first match wins; if none match, loadButton is left
			// unchanged.
			if (q83jl4w5OfF6ncWrpkr(cancelButton))
			{
				KUP99HwtpmeG1RJf777(loadButton, S5SjFqwSjlDZH75Ta11(enUoONwbds6fNfAvg2A(), gOyrk5wP7hjw35XoyAj(36644)));
			}
			else if (q83jl4w5OfF6ncWrpkr(fallbackTarget))
			{
				KUP99HwtpmeG1RJf777(loadButton, S5SjFqwSjlDZH75Ta11(enUoONwbds6fNfAvg2A(), gOyrk5wP7hjw35XoyAj(38106)));
			}
			else if (q83jl4w5OfF6ncWrpkr(altTextBox))
			{
				KUP99HwtpmeG1RJf777(loadButton, S5SjFqwSjlDZH75Ta11(enUoONwbds6fNfAvg2A(), gOyrk5wP7hjw35XoyAj(38160)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
