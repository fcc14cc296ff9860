// Host example: the command items an add-in registered (command groups and popup items of the stand-in application),
// and a click on one, which calls the add-in's named callback.
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SolidWorksHost
{
    public static class AddinCommands
    {
        public static List<SwCommandItem> CommandItems(this AddinHost host) => host.App.CommandItems();

        /// <summary>Clicks the item with this name; false when there is none or its enable callback says no.</summary>
        public static bool Click(this AddinHost host, string name)
        {
            SwCommandItem item = host.CommandItems().Find(i => i.Name == name);
            return item != null && host.App.RunCommand(item);
        }
    }
}
