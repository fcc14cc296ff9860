namespace DrawingSteps
{
	// Run: in no file; written from its one caller (AuthorPropertiesForm's drawing-step links), which hands it the path of
	// the step's document (a folder, a name and the link's step number): the step is that document, opened in SolidWorks.
	internal partial class DrawingStepRunner
	{
		/// <summary>Opens the step's document; a path that names no file does nothing.</summary>
		internal void Run(string path)
		{
			if (FileExists(path))
			{
				BinderServices.SolidWorksSessionManager.OpenDocument(path, true);
			}
		}
	}
}
