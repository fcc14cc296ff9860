// Stand-in for SolidWorks (the material colour tool): face ids and the removal of a face's own material values; the model-level material
// values set and removed through the document extension (removal gives the document its default values back).
namespace SolidWorks.Interop.sldworks
{
    public partial interface IFace2
    {
        int GetFaceId();
        bool RemoveMaterialProperty();
        bool RemoveMaterialProperty2(int Config_opt, object Config_names);
    }

    public partial class SwFace
    {
        /// <summary>A face's id is its place on its body.</summary>
        public int GetFaceId() => Index;
        public bool RemoveMaterialProperty() { MaterialPropertyValues = null; return true; }
        public bool RemoveMaterialProperty2(int Config_opt, object Config_names) => RemoveMaterialProperty();
    }

    public partial interface IModelDocExtension
    {
        bool SetMaterialPropertyValues(object Material_property_values, int Config_opt, object Config_names);
        bool RemoveMaterialProperty(int Config_opt, object Config_names);
    }

    public partial class SwModelDocExtension
    {
        public bool SetMaterialPropertyValues(object Material_property_values, int Config_opt, object Config_names)
        {
            Document.MaterialPropertyValues = ((double[])Material_property_values).Clone();
            return true;
        }

        public bool RemoveMaterialProperty(int Config_opt, object Config_names)
        {
            Document.MaterialPropertyValues = new double[] { 0.8, 0.8, 0.8, 1, 1, 0.5, 0.3, 0, 0 };
            return true;
        }
    }
}
