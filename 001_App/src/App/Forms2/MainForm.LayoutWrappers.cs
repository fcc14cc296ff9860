/*
 * Static helpers take object arguments, cast them to WinForms types and forward each to one event
 * subscription, initialization or layout call, so callers holding untyped references can wire Load
 * and EnabledChanged handlers and finish layout. An argument of the wrong type throws
 * InvalidCastException at the cast.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms2
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// NoInlining keeps each helper a separate method that the JIT does not fold into its
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindLoadHandler(object c, object d) => ((Form)c).Load += (EventHandler)d;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindEnabledChangedHandler(object c, object d) => ((Control)c).EnabledChanged += (EventHandler)d;

        /// <summary>
        /// With d true, ResumeLayout also carries out any pending layout requests at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOnControl(object c, bool d) => ((Control)c).ResumeLayout(d);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c) => ((Control)c).PerformLayout();

        /// <summary>
        /// c must implement ISupportInitialize, such as a control set up between BeginInit and
        /// EndInit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object c) => ((ISupportInitialize)c).EndInit();

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeLayoutOnControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutForControl(object c, bool d) => ((Control)c).ResumeLayout(d);

        /// <summary>
        /// Makes the same PerformLayout call as PerformControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayout(object c) => ((Control)c).PerformLayout();
    }
}
