namespace SelectionHelpers
{
	/// <summary>
	/// The three operations ResolveFeatureName dispatches to by the type of the builder's last feature. Their bodies are
	/// in no file, and only CutListExport.CutListBuilder.InvokeQuery (called by nothing) reaches them, so they stay
	/// declared without a body: the calls compile to nothing and ResolveFeatureName returns the builder's FeatureName as set.
	/// </summary>
	internal partial class CutListHelper
	{
		static partial void ApplyFeatureOperation(object c, object d, bool e, bool o);

		static partial void ApplyCutListOperation(object c, object d, bool e, bool o);

		static partial void ApplyBodyOperation(object c, object d, bool e, bool o);
	}
}
