// NumericFormatter's unit-code reader, as its sibling App.Units.UnitConverter.ParseUnitCode reads it.
namespace Calculator
{
    internal partial class NumericFormatter
    {
        internal static short ParseUnitCode(object unit) => Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(unit);
    }
}
