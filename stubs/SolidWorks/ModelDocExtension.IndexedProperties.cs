// Stand-in (PropertySync): the indexed property Extension.CustomPropertyManager[configName] as the code writes it
// (the interop's indexed COM property); it hands on to get_CustomPropertyManager ("" = the document level).
using System;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDocExtension
    {
        CustomPropertyManagerIndex CustomPropertyManager { get; }
    }

    public sealed class CustomPropertyManagerIndex
    {
        private readonly Func<string, CustomPropertyManager> get;
        public CustomPropertyManagerIndex(Func<string, CustomPropertyManager> get) { this.get = get; }
        public CustomPropertyManager this[string ConfigName] => get(ConfigName);
    }

    public partial class SwModelDocExtension
    {
        public CustomPropertyManagerIndex CustomPropertyManager => new CustomPropertyManagerIndex(get_CustomPropertyManager);
    }
}
