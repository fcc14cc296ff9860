/*
 * Nests inside the CMReport form a plain holder for one drawing's size, index, scale and
 * descriptive fields.
 */
using System.Windows.Forms;

namespace BatchDrawingTool
{
	internal partial class CMReport : Form
	{
		internal class DrawingSlot
		{
			internal double Length;

			internal double Width;

			internal double Height;

			internal int Index;

			internal int Scale;

			internal object Name;

			internal object Path;

			internal object Material;

			internal object Note;

			internal DrawingSlot()
			{
				// New slots start at scale 100 with an empty note, and all other fields stay zero
				// or null.
				Scale = 100;
				Note = "";
			}
		}
	}
}
