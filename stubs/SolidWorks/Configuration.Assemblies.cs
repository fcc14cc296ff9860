// Stand-in for SolidWorks configurations (more of the family): the root component of an assembly configuration,
// and adding configurations.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IConfiguration
    {
        Component2 GetRootComponent3(bool Resolve);
        object GetRootComponent();
        bool NeedsRebuild { get; }
    }

    public partial interface IConfigurationManager
    {
        Configuration AddConfiguration(string Name, string Comment, string AlternateName, int Options, string ParentConfigName, string Description);
    }

    public partial class SwConfiguration
    {
        /// <summary>The root component (assemblies only; null for a part or drawing).</summary>
        public Component2 GetRootComponent3(bool Resolve) => Document is AssemblyDocument assembly ? new SwRootComponent(assembly, Name) : null;
        public object GetRootComponent() => GetRootComponent3(true);
        public bool NeedsRebuild => false;
    }

    public partial class SwConfigurationManager
    {
        public Configuration AddConfiguration(string Name, string Comment, string AlternateName, int Options, string ParentConfigName, string Description)
        {
            if (string.IsNullOrEmpty(Name) || Document.Configurations.Contains(Name)) return null;
            Document.Configurations.Add(Name);
            Document.Touch();
            return new SwConfiguration(Document, Name);
        }
    }
}
