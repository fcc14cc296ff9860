using System.Windows.Forms;

namespace App.Windows
{
	internal partial class ImportForm : Form
	{
	}
}
