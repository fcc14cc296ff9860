// Stand-in for SolidWorks configurations: a configuration looked up by name and its rebuild-and-save mark,
// kept in memory on the document.
using System;
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IConfiguration
    {
        bool AddRebuildSaveMark { get; set; }
    }

    public partial interface IModelDoc2
    {
        object GetConfigurationByName(string Name);
    }

    public partial class SwConfiguration
    {
        public bool AddRebuildSaveMark
        {
            get => Document.RebuildSaveMarks.Contains(Name);
            set { if (value) Document.RebuildSaveMarks.Add(Name); else Document.RebuildSaveMarks.Remove(Name); }
        }
    }

    public partial class SwDocument
    {
        public readonly HashSet<string> RebuildSaveMarks = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The configuration of that name, or null when the document has none by that name.</summary>
        public object GetConfigurationByName(string Name)
        {
            string name = Configurations.Find(c => string.Equals(c, Name, StringComparison.OrdinalIgnoreCase));
            return name == null ? null : new SwConfiguration(this, name);
        }
    }
}
