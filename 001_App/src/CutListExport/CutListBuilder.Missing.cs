namespace CutListExport
{
	/// <summary>
	/// The two steps the constructor runs when RetryOnFailure is set. Their bodies are in no file (neither rendering of
	/// this class holds them, and only an uncalled wrapper, App.Views' ApplyViewOptions, can ask for the detailed build),
	/// so they stay declared without a body: the calls compile to nothing and PropertyEntries stays empty.
	/// </summary>
	internal partial class CutListBuilder
	{
		partial void CollectProperties();

		partial void CompleteSections();
	}
}
