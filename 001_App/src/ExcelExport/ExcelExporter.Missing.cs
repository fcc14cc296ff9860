namespace ExcelExport
{
	internal partial class ExcelExporter
	{
		/// <summary>The element of a 2-D grid at (row, column), in the grid's own index base.</summary>
		private static object rmKW5alhwgWQtnpYxPAP(object[,] grid, int row, int column)
		{
			return grid[row, column];
		}

		private static void iUdeAIlhLRBhReGEgiS3(object[,] grid, int row, int column, object value)
		{
			grid[row, column] = value;
		}
	}
}
