// UnitConverter's unit-code reader, as its sibling App.Units.UnitConverter.ParseUnitCode reads it.
namespace UnitConversion
{
    internal partial class UnitConverter
    {
        internal static short ParseUnitCode(object unit) => Microsoft.VisualBasic.CompilerServices.Conversions.ToShort(unit);
    }
}
