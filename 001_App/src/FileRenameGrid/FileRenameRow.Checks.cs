namespace FileRenameGrid
{
	internal partial class FileRenameRow
	{
		// The row check the part renamer's category filter calls (in no file; inferred from that caller and its
		// copy's name HasState): the row carries a note in its remark cell.
		internal bool HasRemark()
		{
			return TextLength(FormatCellValue(GetCellByName(GetCells(Row), LookupText(133178))) ?? "") > 0;
		}
	}
}
