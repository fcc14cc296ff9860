// Stand-in for SolidWorks documents: a rebuild with options, counted like EditRebuild3, and adding a
// configuration to the in-memory document through its configuration manager.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDoc2
    {
        void Rebuild(int Options);
        object AddConfiguration3(string Name, string Comment, string AlternateName, int Options);
    }

    public partial class SwDocument
    {
        public void Rebuild(int Options) => EditRebuild3();

        /// <summary>Adds the configuration (null when the name is empty or taken); it does not become the active one.</summary>
        public object AddConfiguration3(string Name, string Comment, string AlternateName, int Options) =>
            ((SwConfigurationManager)ConfigurationManager).AddConfiguration(Name, Comment, AlternateName, Options, "", "");
    }
}
