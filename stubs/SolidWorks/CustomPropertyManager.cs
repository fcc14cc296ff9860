// Stand-in for SolidWorks custom properties (more of the family): names, Get5/Get, Set2, Add3, Delete2, types.
// All values are text; a value written as $PRP:"Name" resolves to that property of the same table.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ICustomPropertyManager
    {
        object GetNames();
        int Count { get; }
        int Get5(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut, out bool WasResolved);
        string Get(string FieldName);
        int Set2(string FieldName, string FieldValue);
        int Add3(string FieldName, int FieldType, string FieldValue, int OverwriteExisting);
        int Delete2(string FieldName);
        int GetType2(string FieldName);
        string get_ResolvedValue(string FieldName);
    }

    public partial class SwCustomPropertyManager
    {
        public object GetNames() => table.Count == 0 ? null : table.Keys.ToArray();
        public int Count => table.Count;

        private string Resolve(string value) => Regex.Replace(value ?? "", "\\$PRP:\"([^\"]*)\"",
            m => table.TryGetValue(m.Groups[1].Value, out string linked) ? linked : "");

        /// <summary>0 = the value is there (cached), 1 = not found (as swCustomInfoGetResult_e reads).</summary>
        public int Get5(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut, out bool WasResolved)
        {
            bool found = table.TryGetValue(FieldName, out ValOut);
            if (!found) ValOut = "";
            ResolvedValOut = Resolve(ValOut);
            WasResolved = ResolvedValOut != ValOut;
            return found ? 0 : 1;
        }

        public string Get(string FieldName) => table.TryGetValue(FieldName, out string value) ? value : "";
        public string get_ResolvedValue(string FieldName) => Resolve(Get(FieldName));
        public int Set2(string FieldName, string FieldValue) => Set(FieldName, FieldValue);

        /// <summary>Adds a property; with OverwriteExisting (1 replace value) an existing one takes the new value. 0 = done.</summary>
        public int Add3(string FieldName, int FieldType, string FieldValue, int OverwriteExisting)
        {
            if (string.IsNullOrEmpty(FieldName)) return 1;
            if (table.ContainsKey(FieldName) && OverwriteExisting == 0) return 1;
            table[FieldName] = FieldValue ?? "";
            return 0;
        }

        public int Delete2(string FieldName) => Delete(FieldName);

        /// <summary>The property type: 1 text (swCustomInfoText), 0 when absent.</summary>
        public int GetType2(string FieldName) => table.ContainsKey(FieldName) ? 1 : 0;
    }
}
