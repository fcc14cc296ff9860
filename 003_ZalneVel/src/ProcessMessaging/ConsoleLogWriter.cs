/*
 * Shows a text message in another program's window. WriteTimestamped puts the current local time
 * and a blank line in front of the message, then hands it to WriteToConsole. WriteToConsole starts
 * a fresh process on every call, waits for its main window, finds a child window in it and sends
 * it the text.
 */
using System;
using System.Windows.Forms;
using System.IO.Compression;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;

namespace ProcessMessaging {
    class ConsoleLogWriter {

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        internal extern static int SendMessage(IntPtr hWnd, UInt32 Msg, int wParam, String lParam);
        [DllImport("User32.DLL", EntryPoint = "FindWindowEx")]
        internal extern static IntPtr FindWindowEx(IntPtr parent, IntPtr next, String sclassName, String sWindow);

        [MethodImpl(MethodImplOptions.NoInlining)]
        static internal void WriteTimestamped(object o)
        {
            var t = new ConsoleLogWriter();
            var z = DateTime.Now;
            // For "done" at 3:04:05 PM this gives "3:04:05 PM", two newlines, then "done". The
            // time format follows the current culture. A null message adds nothing after the
            // newlines.
            o = (string.Concat((z.ToLongTimeString()), (Environment.NewLine), (Environment.NewLine), (string)(o)));
            t.WriteToConsole((string)(o));
        }

    internal void WriteToConsole(string o)
        {
            Process t;
            try
            {
                // Any failure while creating or starting the process is swallowed, so the call
                // returns without showing anything.
                t = new Process();
                t.StartInfo.FileName = (ResourceHost.ResourceLookup.GetString(856));
                t.StartInfo.UseShellExecute = false;
                t.StartInfo.RedirectStandardInput = true;
                t.StartInfo.RedirectStandardOutput = true;
                t.Start();
            }
            catch
            {
                t = null;
            }
            if (t == null)
            {
                return;
            }
            // MainWindowHandle is cached after the first read, so Refresh is needed each pass to
            // see the window once it has been created. A program that exits, or shows no window
            // within about ten seconds, gets no message.
            int waited = 0;
            while (t.MainWindowHandle == IntPtr.Zero)
            {
                if (t.WaitForExit(100) || ++waited > 100)
                {
                    return;
                }
                t.Refresh();
            }
            // Takes the first child of the main window whose class matches the looked-up name. A
            // null title matches any title.
            var z = FindWindowEx(t.MainWindowHandle, IntPtr.Zero, (ResourceHost.ResourceLookup.GetString(882)), null);
            // 0x000C is WM_SETTEXT, which replaces the child's whole text rather than appending to
            // it.
            SendMessage(z, 0x000C, 0, o);
        }
    }
}
