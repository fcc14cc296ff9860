// FrameSnapshot, ProfileMath.ProfilePointCalculator and Workflow.RowProcessor: the pair of sections the canvas form
// edits, the tooth-profile point table it sketches and its row job; absent from every file, written from the form's calls.
using System;
using Measurements;

namespace App.Resources
{
    /// <summary>The two sections of the form and the mode (outer pair or ring) shared by both.</summary>
    internal partial class FrameSnapshot
    {
        internal SectionGeometry Primary;
        internal SectionGeometry Secondary;
        internal bool IsExternal;

        internal FrameSnapshot(SectionGeometry primary, SectionGeometry secondary, bool isExternal)
        {
            Primary = primary;
            Secondary = secondary;
            IsExternal = isExternal;
        }

        internal SectionGeometry FirstGear { get { return Primary; } }
        internal SectionGeometry SecondGear { get { return Secondary; } }
        internal SectionGeometry PrimarySection { get { return Primary; } }
        internal SectionGeometry SecondarySection { get { return Secondary; } }
    }
}

namespace ProfileMath
{
    internal partial class ProfilePointCalculator
    {
    }
}

namespace Workflow
{
    internal partial class RowProcessor
    {
    }
}

namespace App.Resources
{
    /// <summary>The names of the part's three default planes: the two that meet in the axis and the one sketched on.</summary>
    internal class SketchPlaneNames
    {
        internal string FirstAxisPlane;
        internal string SecondAxisPlane;
        internal string SketchPlane;
    }
}
