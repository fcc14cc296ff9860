// Stand-in for SolidWorks configurations: a name inside a document.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IConfigurationManager
    {
        Configuration ActiveConfiguration { get; }
    }

    public partial interface ConfigurationManager : IConfigurationManager { }

    public partial interface IConfiguration
    {
        string Name { get; set; }
    }

    public partial interface Configuration : IConfiguration { }

    public partial class SwConfigurationManager : ConfigurationManager
    {
        public SwDocument Document { get; }
        public SwConfigurationManager(SwDocument document) { Document = document; }
        public Configuration ActiveConfiguration => new SwConfiguration(Document, Document.Configurations[0]);
    }

    public partial class SwConfiguration : Configuration
    {
        public SwDocument Document { get; }
        private string name;
        public SwConfiguration(SwDocument document, string name) { Document = document; this.name = name; }

        public string Name
        {
            get => name;
            set
            {
                int index = Document.Configurations.IndexOf(name);
                if (index >= 0) Document.Configurations[index] = value;
                name = value;
            }
        }
    }
}
