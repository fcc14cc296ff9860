// Stand-in for the SolidWorks command manager, the frame's right-click popup items and the add-in callback
// registration: an add-in registers command items by callback name; the host lists them and, on a click, calls the
// named callback on the object the add-in registered (when its enable callback answers non-zero).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        bool SetAddinCallbackInfo(int ModuleHandle, object AddinCallbacks, int Cookie);
        ICommandManager GetCommandManager(int Cookie);
        object Frame();
    }

    public partial interface ICommandManager
    {
        CommandGroup CreateCommandGroup(int UserID, string Title, string ToolTip, string Hint, int Position);
        bool RemoveCommandGroup(int UserID);
    }

    public partial interface CommandManager : ICommandManager { }

    public partial interface ICommandGroup
    {
        string LargeIconList { get; set; }
        string SmallIconList { get; set; }
        string LargeMainIcon { get; set; }
        string SmallMainIcon { get; set; }
        int ShowInDocumentType { get; set; }
        bool HasMenu { get; set; }
        bool HasToolbar { get; set; }
        int AddCommandItem(string Name, int Position, string HintString, string ToolTip, int ImageListIndex, string CallbackFunction, string EnableMethod, int UserID);
        bool AddSpacer(int Position);
        bool Activate();
    }

    public partial interface CommandGroup : ICommandGroup { }

    public partial interface IFrame
    {
        bool AddMenuPopupIcon(int DocType, int SelectType, string HintString, string CallbackFcnAndModule, string CustomNames, string BitmapFileName);
        bool AddMenuPopupIcon2(int DocType, int SelectType, string HintString, int Identifier, string CallbackFcnAndModule, string EnableMethod, string CustomNames, string BitmapFileName);
    }

    public partial interface Frame : IFrame { }

    /// <summary>A registered command: a group's item or a popup item, with the callback names the add-in gave.</summary>
    public class SwCommandItem
    {
        public string Name { get; set; }
        public string HintString { get; set; }
        public string ToolTip { get; set; }
        public string CallbackFunction { get; set; }
        public string EnableMethod { get; set; }
        public int UserID { get; set; }
        public override string ToString() => Name;
    }

    public partial class SldWorksApplication
    {
        private SwCommandManager commandManager;
        private SwFrame frame;

        /// <summary>The object whose methods the command callbacks name (null until an add-in registers it).</summary>
        public object AddinCallbacks { get; private set; }
        public SwCommandManager Commands => commandManager ?? (commandManager = new SwCommandManager());
        public SwFrame MainFrame => frame ?? (frame = new SwFrame());

        public bool SetAddinCallbackInfo(int ModuleHandle, object AddinCallbacks, int Cookie)
        {
            this.AddinCallbacks = AddinCallbacks;
            return true;
        }

        public ICommandManager GetCommandManager(int Cookie) => Commands;
        public object Frame() => MainFrame;

        /// <summary>The items of the active command groups, then the popup items.</summary>
        public List<SwCommandItem> CommandItems()
        {
            List<SwCommandItem> items = new List<SwCommandItem>();
            foreach (SwCommandGroup group in Commands.Groups)
            {
                if (group.Active) items.AddRange(group.Items);
            }
            items.AddRange(MainFrame.PopupItems);
            return items;
        }

        /// <summary>
        /// A click on a command: asks its enable callback (if any) and, when that answers non-zero, calls its callback
        /// on the registered object. Returns whether the callback ran.
        /// </summary>
        public bool RunCommand(SwCommandItem item)
        {
            if (AddinCallbacks == null || string.IsNullOrEmpty(item.CallbackFunction)) return false;
            if (!string.IsNullOrEmpty(item.EnableMethod) && Convert.ToInt32(CallAddin(item.EnableMethod)) == 0) return false;
            CallAddin(item.CallbackFunction);
            return true;
        }

        private object CallAddin(string method)
        {
            MethodInfo callback = AddinCallbacks.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (callback == null) throw new MissingMethodException(AddinCallbacks.GetType().FullName, method);
            return callback.Invoke(AddinCallbacks, null);
        }
    }

    public partial class SwCommandManager : CommandManager
    {
        public readonly List<SwCommandGroup> Groups = new List<SwCommandGroup>();

        public CommandGroup CreateCommandGroup(int UserID, string Title, string ToolTip, string Hint, int Position)
        {
            RemoveCommandGroup(UserID);
            SwCommandGroup group = new SwCommandGroup { UserID = UserID, Title = Title };
            Groups.Add(group);
            return group;
        }

        public bool RemoveCommandGroup(int UserID) => Groups.RemoveAll(g => g.UserID == UserID) > 0;
    }

    public partial class SwCommandGroup : CommandGroup
    {
        public int UserID { get; set; }
        public string Title { get; set; }
        public bool Active { get; private set; }
        public readonly List<SwCommandItem> Items = new List<SwCommandItem>();
        public string LargeIconList { get; set; }
        public string SmallIconList { get; set; }
        public string LargeMainIcon { get; set; }
        public string SmallMainIcon { get; set; }
        public int ShowInDocumentType { get; set; }
        public bool HasMenu { get; set; }
        public bool HasToolbar { get; set; }

        public int AddCommandItem(string Name, int Position, string HintString, string ToolTip, int ImageListIndex, string CallbackFunction, string EnableMethod, int UserID)
        {
            Items.Add(new SwCommandItem { Name = Name, HintString = HintString, ToolTip = ToolTip, CallbackFunction = CallbackFunction, EnableMethod = EnableMethod, UserID = UserID });
            return Items.Count - 1;
        }

        public bool AddSpacer(int Position) => true;

        public bool Activate()
        {
            Active = true;
            return true;
        }
    }

    public partial class SwFrame : Frame
    {
        public readonly List<SwCommandItem> PopupItems = new List<SwCommandItem>();

        public bool AddMenuPopupIcon(int DocType, int SelectType, string HintString, string CallbackFcnAndModule, string CustomNames, string BitmapFileName)
        {
            return AddMenuPopupIcon2(DocType, SelectType, HintString, 0, CallbackFcnAndModule, "", CustomNames, BitmapFileName);
        }

        public bool AddMenuPopupIcon2(int DocType, int SelectType, string HintString, int Identifier, string CallbackFcnAndModule, string EnableMethod, string CustomNames, string BitmapFileName)
        {
            PopupItems.Add(new SwCommandItem { Name = HintString, HintString = HintString, CallbackFunction = CallbackFcnAndModule, EnableMethod = EnableMethod, UserID = Identifier });
            return true;
        }
    }
}

namespace SolidWorksTools.File
{
    /// <summary>The SDK's icon helper: writes an image resource of the add-in assembly to a temp file and gives its path.</summary>
    public class BitmapHandler : System.IDisposable
    {
        private readonly List<string> files = new List<string>();

        public string CreateFileFromResourceBitmap(string fileName, System.Reflection.Assembly assembly)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName);
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(fileName, StringComparison.OrdinalIgnoreCase)) continue;
                using (System.IO.Stream source = assembly.GetManifestResourceStream(name))
                using (System.IO.FileStream target = System.IO.File.Create(path))
                {
                    source.CopyTo(target);
                }
                files.Add(path);
                return path;
            }
            return "";
        }

        public void Dispose()
        {
            foreach (string path in files)
            {
                try { System.IO.File.Delete(path); } catch (System.IO.IOException) { }
            }
            files.Clear();
        }
    }
}
