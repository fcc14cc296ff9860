/*
 * Records a component's Name2 and Transform2 when constructed, using an empty name and null
 * transform if the component is null.
 */
using System.Drawing.Drawing2D;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace ComponentSnapshots
{
    internal class ComponentSnapshot
    {
        internal object ComponentName;
        internal object Transform; //transformation matrix
        internal ComponentSnapshot(Component2 c)
        {
            ComponentName = (c == null) ? "" : c.Name2;
            Transform = (c == null) ? null : c.Transform2;
        }
    }
}
