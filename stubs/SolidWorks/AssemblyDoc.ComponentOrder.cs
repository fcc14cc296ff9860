// Stand-in for SolidWorks assemblies: reordering top-level components in the assembly's tree.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IAssemblyDoc
    {
        bool ReorderComponents(object components, object target, int moveWhere);
    }

    public partial class AssemblyDocument
    {
        /// <summary>
        /// Moves the given top-level components, in their given order, to the end of the tree (target null) or next to the
        /// target component: after it for moveWhere 1, before it otherwise. False when a component is not top-level here.
        /// </summary>
        public bool ReorderComponents(object components, object target, int moveWhere)
        {
            List<SwComponent> moved = ((object[])components).Cast<SwComponent>().ToList();
            if (moved.Any(c => !Components.Contains(c)) || (target != null && (!Components.Contains((SwComponent)target) || moved.Contains((SwComponent)target))))
            {
                return false;
            }
            Components.RemoveAll(moved.Contains);
            int index = target == null ? Components.Count : Components.IndexOf((SwComponent)target) + (moveWhere == 1 ? 1 : 0);
            Components.InsertRange(index, moved);
            Touch();
            return true;
        }
    }
}
