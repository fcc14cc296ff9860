namespace DataPaths
{
	// The rename a file-rename row stands for (in no file; written from FileRenameRow's two constructions): the file's
	// path, its new name and the row's kind code.
	internal class PathResolver
	{
		internal string Path;
		internal string NewName;
		internal int Kind;

		internal PathResolver(string path, string newName, int kind)
		{
			Path = path;
			NewName = newName;
			Kind = kind;
		}
	}
}
