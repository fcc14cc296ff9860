// ErrorLogger members that Calculator.NumericFormatter calls.
namespace ErrorReporting
{
    internal static partial class ErrorLogger
    {
        internal static void Release(object value) { ReleaseComObject(value); }
    }
}
