// The model sample that Geometry.MainForm (the fuel-block length calculator) is built with, its shape and its
// two dimensions. No file holds these classes or their namespaces; they are written from the form's reads, with only the
// members it reads (inferred: names and values come from nothing but those reads and the form's worked example).
namespace PS8kZt6Fbw2BAOr6PJO
{
    internal class Sample
    {
        /// <summary>The rate the result is reduced by (shown in the unit box).</summary>
        internal double GwbuwpoPd9;
        /// <summary>The sample's name, first on the volume line.</summary>
        internal object QdIuHTvbu2 = "";
        /// <summary>The model's suffix after its length in the model name.</summary>
        internal object VeauKncPd8 = "";
        /// <summary>The two dimensions (Dimension2) whose mean is taken off the length.</summary>
        internal object N7Nu95PA6Y = new XaswET6b9wmCyu67VtY.Dimension2();
        internal object voQuepIDDU = new XaswET6b9wmCyu67VtY.Dimension2();
        internal object shape = new Ff1s3v6Wj9s6Wj50XhU.Shape();
        internal double length;
        internal int count;

        /// <summary>The shape (Shape) that scales the result.</summary>
        internal object Bi1uLgZJXN() { return shape; }
        /// <summary>The count shown last on the volume line.</summary>
        internal int pw7uo4eH4R() { return count; }
        /// <summary>The model length.</summary>
        internal double hOTuBC1OHS() { return length; }
    }
}

namespace Ff1s3v6Wj9s6Wj50XhU
{
    internal class Shape
    {
        /// <summary>The shape factor the computed length is scaled by.</summary>
        internal double bCGGqcONY3 = 1;
    }
}

namespace XaswET6b9wmCyu67VtY
{
    internal class Dimension2
    {
        /// <summary>The dimension's value.</summary>
        internal double kEguaKNlO8;
    }
}

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>The window-host call the form makes on load: the same as AppMonitor.SetEnabledState.</summary>
        internal static void n82JrtyaAxs(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
    }
}
