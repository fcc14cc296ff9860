using System;
using SolidWorks.Interop.sldworks;
using Session = BinderServices.SolidWorksSessionManager;

namespace AppState
{
    // Members the belt-drive designer (App.Forms.BeltDriveForm) calls.
    internal static partial class ControlFlagHelper
    {
        internal static object GetValue() { return Session.GetSldWorksInstance(); }
        internal static bool SetFlag(bool showMessage) { return Session.Connect(showMessage); }
        internal static int GetCount() { return Session.GetMajorVersion(); }
        internal static void SendSignal(int code) { System.Environment.Exit(code); }
        internal static void SetFlag(object form, bool value) { ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value); }
        // The licence state (no licence is stored: unlicensed).
        internal static bool GetFlag() { return Toolbar.Support.ToolbarController.IsLicenseValid(); }
        internal static object ResolveObject(object key) { return key; }
    }
}

namespace ehWV07ZjgmLuY0h58gp
{
    internal static class ScriptHost
    {
        // The licence check: no licence is stored, so it answers unlicensed.
        internal static bool IsLicenseValid() { return Toolbar.Support.ToolbarController.IsLicenseValid(); }
    }
}

namespace ClipboardTools
{
    internal static class ClipboardReader
    {
        /// <summary>True while a SolidWorks session is at hand.</summary>
        internal static bool HasActiveSession() { return Session.GetSldWorksInstance() != null; }
    }
}

namespace AssemblyTools
{
    internal partial class ConfigurationWalker
    {
        /// <summary>The distance between two points, as text.</summary>
        internal string Calculate(double[] first, double[] second)
        {
            double sum = 0;
            for (int i = 0; i < Math.Min(first.Length, second.Length); i++) sum += (first[i] - second[i]) * (first[i] - second[i]);
            return Math.Sqrt(sum).ToString();
        }

        /// <summary>Places the component at (x, y, z) turned by angle about Z.</summary>
        internal void InsertComponent(ModelDoc2 model, AssemblyDoc assembly, Component2 component, double x, double y, double z, double angle)
        {
            if (component == null) return;
            double c = Math.Cos(angle), s = Math.Sin(angle);
            component.Transform2 = new SwMathTransform { Rotation = new[] { c, -s, 0, s, c, 0, 0, 0, 1 }, Translation = new[] { x, y, z } };
        }

        /// <summary>Selects the named plane of the component ("name@component") for a mate; false when nothing was selected.</summary>
        internal bool ApplyMate(ModelDoc2 model, Component2 component, string name, bool append, int alignment)
        {
            if (component == null) return false;
            return model.Extension.SelectByID2(name + "@" + component.Name2, "PLANE", 0, 0, 0, append, 1, null, 0);
        }
    }
}
