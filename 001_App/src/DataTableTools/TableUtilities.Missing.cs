// Members of TableUtilities that its own code calls and the first commit lacks.
namespace DataTableTools
{
	internal partial class TableUtilities
	{
		/// <summary>Puts the value in the array cell at row and column.</summary>
		private static void SetArrayValue(object[,] array, int row, int column, object value)
		{
			array[row, column] = value;
		}
	}
}
