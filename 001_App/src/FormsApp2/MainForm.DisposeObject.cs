/*
 * Disposes any object by casting it to IDisposable; an argument of any other type throws
 * InvalidCastException.
 */
using System;
namespace FormsApp2
{
    partial class MainForm
    {
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }
    }
}
