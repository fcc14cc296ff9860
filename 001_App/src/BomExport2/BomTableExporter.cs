/*
 * Builds a DataTable from a SolidWorks BOM table annotation. BuildDataTable returns null when
 * PrepareTables fails; otherwise it casts Output, TableAnnotation and BomAnnotation, so these must
 * already hold a DataTable and the matching annotation objects. It adds four string columns, then
 * walks every annotation row, copying each cell's displayed text through DataTableProcessor. It
 * also reads a revision from the first model path and records a PNG beside the model when that
 * file exists.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using FileUtilities;
using Resources;
using SolidWorks.Interop.sldworks;
using TableTools;

namespace BomExport2
{
	internal partial class BomTableExporter
	{
		private object resourceText1;
		private object resourceText2;
		private object resourceText3;
		private object resourceText4;
		internal int CurrentIndex;
		internal object BomAnnotation;
		internal object TableAnnotation;
		internal object Output;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BomTableExporter()
		{
			this.resourceText1 = ResourceLookup.GetString(30630);
			this.resourceText2 = ResourceLookup.GetString(287234);
			this.resourceText3 = ResourceLookup.GetString(287494);
			this.resourceText4 = ResourceLookup.GetString(287754);
			this.CurrentIndex = -1;
			// Runs after the resource strings and CurrentIndex are assigned, so InitializeInstance
			// sees them already set.
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataTable BuildDataTable()
		{
			if (!PrepareTables())
			{
				return null;
			}
			DataTable output = (DataTable)this.Output;
			Type columnType = typeof(string);
			output.Columns.Add("Image Path", columnType);
			output.Columns.Add((string)ResourceLookup.GetString(242940), columnType);
			output.Columns.Add("Revision", columnType);
			output.Columns.Add((string)ResourceLookup.GetString(242908), columnType);
			ITableAnnotation tableAnnotation = (ITableAnnotation)this.TableAnnotation;
			IBomTableAnnotation bomAnnotation = (IBomTableAnnotation)this.BomAnnotation;
			int num = tableAnnotation.ColumnCount;
			int rowCount = tableAnnotation.RowCount;
			DataTableProcessor processor = new DataTableProcessor();
			for (int i = 0; i < rowCount; i++)
			{
				DataRow dataRow = output.NewRow();
				string text2 = "";
				string text3 = "";
				object[] array = (object[])bomAnnotation.GetModelPathNames(i, out text2, out text3);
				// A null result drops the whole row, so rows without model paths never reach the
				// output, not even their cell text.
				if (array != null)
				{
					for (int j = 0; j < num; j++)
					{
						string text = tableAnnotation.get_DisplayedText(i, j);
						processor.FillCell(dataRow, j, text);
					}
					string modelPath = array[0].ToString();
					// Only the first model path is used, and the parsed result needs at least
					// three entries or indexing [2] throws.
					string[] array2 = (string[])FileTools.ParseSearchPattern(modelPath);
					dataRow["Revision"] = array2[2];
					// Swaps the extension after the last dot, e.g. C:\Parts\bracket.SLDPRT gives
					// C:\Parts\bracket.PNG; a path with no dot makes Remove(-1) throw.
					string text4 = modelPath.Remove(modelPath.LastIndexOf('.')) + ".PNG";
					if (File.Exists(text4))
					{
						dataRow[(string)ResourceLookup.GetString(242940)] = ResourceLookup.GetString(287888);
						dataRow["Image Path"] = text4;
					}
					output.Rows.Add(dataRow);
				}
			}
			return output;
		}
	}
}
