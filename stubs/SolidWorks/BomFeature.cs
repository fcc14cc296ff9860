// Stand-in for the feature behind a BOM table: the configurations it lists.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IBomFeature
    {
        int GetConfigurationCount(bool OnlyVisible);
        object GetConfigurations(bool OnlyVisible, ref object Visible);
        bool SetConfigurations(bool OnlyVisible, object Visible, object Configurations);
        object GetTableAnnotations();
        int TableType { get; }
    }

    public partial interface BomFeature : IBomFeature { }

    public partial class SwBomFeature : BomFeature
    {
        private readonly SwBomTableAnnotation table;
        public readonly List<string> Configurations = new List<string>();
        public SwBomFeature(SwBomTableAnnotation table, string configuration) { this.table = table; if (!string.IsNullOrEmpty(configuration)) Configurations.Add(configuration); }
        public int GetConfigurationCount(bool OnlyVisible) => Configurations.Count;

        public object GetConfigurations(bool OnlyVisible, ref object Visible)
        {
            Visible = Configurations.Select(c => true).ToArray();
            return Configurations.ToArray();
        }

        public bool SetConfigurations(bool OnlyVisible, object Visible, object Configurations)
        {
            if (!(Configurations is string[] names)) return false;
            this.Configurations.Clear();
            this.Configurations.AddRange(names);
            return true;
        }

        public object GetTableAnnotations() => new object[] { table };
        public int TableType => 2;
    }
}
