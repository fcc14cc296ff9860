// Stand-in for SolidWorks dimensions: a named value ("D1@Boss-Extrude1"); SystemValue is in metres, Value in millimetres.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IDimension
    {
        string Name { get; set; }
        string FullName { get; }
        double SystemValue { get; set; }
        double Value { get; set; }
        double GetValue2(string ConfigNames);
        int SetSystemValue2(double NewValue, int WhichConfigurations);
        string GetNameForSelection();
        int GetType();
    }

    public partial class SwDimension : Dimension
    {
        public string Name { get; set; }
        public string Owner { get; }
        public double SystemValue { get; set; }

        public SwDimension(string name, string owner, double systemValue)
        {
            Name = name;
            Owner = owner ?? "";
            SystemValue = systemValue;
        }

        public string FullName => Name + "@" + Owner;
        public double Value { get => SystemValue * 1000; set => SystemValue = value / 1000; }
        public double GetValue2(string ConfigNames) => Value;

        /// <summary>Sets the value in metres; 0 = done.</summary>
        public int SetSystemValue2(double NewValue, int WhichConfigurations)
        {
            SystemValue = NewValue;
            return 0;
        }

        public string GetNameForSelection() => FullName;
        public int GetType() => 2;
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Dimension : IDimension { }
}
