using System;
using System.Windows.Forms;

namespace App.Dialogs
{
	// The tab buttons' handlers, absent from the first commit; nothing in the files tells what a page's button runs,
	// so they do nothing (inferred).
	internal partial class MainForm : Form
	{
		private void buttonPage1_Click(object sender, EventArgs e) { }
		private void buttonPage2_Click(object sender, EventArgs e) { }
		private void buttonPage3_Click(object sender, EventArgs e) { }
		private void buttonPage4_Click(object sender, EventArgs e) { }
		private void buttonPage5_Click(object sender, EventArgs e) { }
		private void buttonPage6_Click(object sender, EventArgs e) { }
		private void buttonGroup_Click(object sender, EventArgs e) { }
	}
}
