/*
 * Collects snapshots of components that share a name: the first Populate call creates the snapshot
 * list and, if needed, the child items, and every call appends one snapshot.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using ComponentSnapshots;
using HoleWizardExport;

namespace AssemblyTraversal
{
    internal partial class ComponentNode
    {
        internal object Name;
        internal List<HoleWizardExport.HoleWizardExporter> ChildItems;
        internal List<ComponentSnapshots.ComponentSnapshot> Snapshots;


        internal ComponentNode(string c) 
        {
            Name = "";
            // The empty default is overwritten at once, so Name always ends up holding the passed
            // string.
            Name = c;
        }


        internal void Populate(Component2 c)
        {
             ComponentSnapshot t;
            // Child items are built only on the first Populate call, so later calls for the same
            // node only add snapshots.
            if (Snapshots == null)
            {
                Snapshots = new List<ComponentSnapshot>();
                if(ChildItems == null)
                    ChildItems = BuildChildItems(c);
            }
            t = new ComponentSnapshot(c);
            Snapshots.Add(t);
        }


        //Returns the node in the list whose name matches, or null if there is none.
        internal static ComponentNode FindByName(object c, List<ComponentNode> d)
        {
            if(d == null)
                return null;
            foreach (ComponentNode g in d)
                if ((string)g.Name == (string)c)
                    return g;
            return null;
        }

    }
}
