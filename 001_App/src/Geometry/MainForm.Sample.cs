// The model sample that Geometry.MainForm (the fuel-block length calculator) is built with, its shape and its
// two dimensions. No file holds these classes or their namespaces; they are written from the form's reads, with only the
// members it reads (inferred: names and values come from nothing but those reads and the form's worked example).
namespace ModelSamples
{
    internal class Sample
    {
        /// <summary>The rate the result is reduced by (shown in the unit box).</summary>
        internal double ReductionRate;
        /// <summary>The sample's name, first on the volume line.</summary>
        internal object SampleName = "";
        /// <summary>The model's suffix after its length in the model name.</summary>
        internal object ModelSuffix = "";
        /// <summary>The two dimensions (Dimension2) whose mean is taken off the length.</summary>
        internal object FirstDimension = new SampleDimensions.Dimension2();
        internal object SecondDimension = new SampleDimensions.Dimension2();
        internal object shape = new SampleShapes.Shape();
        internal double length;
        internal int count;

        /// <summary>The shape (Shape) that scales the result.</summary>
        internal object GetShape() { return shape; }
        /// <summary>The count shown last on the volume line.</summary>
        internal int GetCount() { return count; }
        /// <summary>The model length.</summary>
        internal double GetLength() { return length; }
    }
}

namespace SampleShapes
{
    internal class Shape
    {
        /// <summary>The shape factor the computed length is scaled by.</summary>
        internal double Factor = 1;
    }
}

namespace SampleDimensions
{
    internal class Dimension2
    {
        /// <summary>The dimension's value.</summary>
        internal double Value;
    }
}

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>The window-host call the form makes on load: the same as AppMonitor.SetEnabledState.</summary>
        internal static void SetEnabledState(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}
