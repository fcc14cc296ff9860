namespace CutListTools.Configuration
{
    /// <summary>
    /// The entry CutListBuilder.FindFeatureByName is handed: Location holds the name to look for. (Under the bare
    /// namespace Configuration it would hide the SolidWorks Configuration type from every file, so it stands under
    /// CutListTools, where the caller's "Configuration.ResourceDescriptor" finds it.)
    /// </summary>
    internal class ResourceDescriptor
    {
        internal object Location = "";
    }
}
