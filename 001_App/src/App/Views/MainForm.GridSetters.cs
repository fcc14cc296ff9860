/*
 * Static wrappers that take WinForms objects typed as plain object, cast each to the expected
 * control, grid, menu item, image list or form type, and then set a property, attach an event
 * handler or return a value. Each one does a single member access behind a direct cast, and
 * NoInlining keeps it a separate call. They share no state. The only coupling is the WinForms rule
 * that layout and initialization are closed with ResumeLayout, PerformLayout and EndInit after a
 * control's properties are set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;
using xForm = System.Windows.Forms.Form;
namespace App.Views{
    internal partial class MainForm:xForm
    {
        /// <summary>
        /// A null c passes the cast and then throws NullReferenceException on the property set. An
        /// object of another type throws InvalidCastException before anything is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetAllowUserToOrderColumns(object c, bool d){((DataGridView)c).AllowUserToOrderColumns=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetGridBackgroundColor(object c, Color d){((DataGridView)c).BackgroundColor=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetGridBorderStyle(object c, BorderStyle d){((DataGridView)c).BorderStyle=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetColumnHeadersHeight(object c, int d){((DataGridView)c).ColumnHeadersHeight=d;}
        /// <summary>
        /// With an AutoSize mode, the grid computes the header height itself, so a value given to
        /// SetColumnHeadersHeight can be replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetColumnHeadersHeightSizeMode(object c, DataGridViewColumnHeadersHeightSizeMode d){((DataGridView)c).ColumnHeadersHeightSizeMode=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetRowHeadersWidth(object c, int d){((DataGridView)c).RowHeadersWidth=d;}
        /// <summary>
        /// The result is the grid's live row template. The grid clones it for rows added later, so
        /// edits to it affect only those new rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetGridRowTemplate(object c){return((DataGridView)c).RowTemplate;}
        /// <summary>
        /// d must already be a delegate of exactly this handler type. A delegate of another type
        /// throws InvalidCastException, even if its signature matches. Each call adds one more
        /// subscription, so the same handler added twice runs twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddCellMouseClickHandler(object c, object d){((DataGridView)c).CellMouseClick+=(DataGridViewCellMouseEventHandler)d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddCellValueChangedHandler(object c, object d){((DataGridView)c).CellValueChanged+=(DataGridViewCellEventHandler)d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddDataErrorHandler(object c, object d){((DataGridView)c).DataError+=(DataGridViewDataErrorEventHandler)d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddKeyUpHandler(object c, object d){((Control)c).KeyUp+=(KeyEventHandler)d;}
        /// <summary>
        /// The resource is returned typed as object, so callers cast it to whatever type they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetResourceObjectA(){return swtoolbar.Properties.Resources.GftbpayMe5s();}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetMenuItemCheckState(object c, CheckState d){((ToolStripMenuItem)c).CheckState=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetResourceObjectB(){return swtoolbar.Properties.Resources.k6NbUFPmPrv();}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetResourceObjectC(){return swtoolbar.Properties.Resources.rknbUVyKTOO();}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlAutoSize(object c, bool d){((Control)c).AutoSize=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlVisible(object c, bool d){((Control)c).Visible=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetImageListColorDepth(object c, ColorDepth d){((ImageList)c).ColorDepth=d;}
        /// <summary>
        /// WinForms requires both width and height to be between 1 and 256, and throws
        /// ArgumentException otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetImageListImageSize(object c, Size d){((ImageList)c).ImageSize=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static Color GetTransparentColor(){return Color.Transparent;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetImageListTransparentColor(object c, Color d){((ImageList)c).TransparentColor=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetResourceObjectD(){return swtoolbar.Properties.Resources.JAWbpdl1Fdi();}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetResourceObjectE(){return swtoolbar.Properties.Resources.Y2abqSOj2gn();}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetResourceObjectF(){return swtoolbar.Properties.Resources.gPkbqjxD1mr();}
        /// <summary>
        /// Scaling uses the ratio of the current dimensions to these. For example, a value of 6 by
        /// 13 on a system whose font measures 8 by 16 widens controls by 8/6, about 1.33.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetAutoScaleDimensions(object c, SizeF d){((ContainerControl)c).AutoScaleDimensions=d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetAutoScaleMode(object c, AutoScaleMode d){((ContainerControl)c).AutoScaleMode=d;}
        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window ends up larger than d.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetFormClientSize(object c, Size d){((xForm)c).ClientSize=d;}
        /// <summary>
        /// The returned collection is live: adding a control to it makes c that control's parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetControlControls(object c){return((Control)c).Controls;}
        /// <summary>
        /// d must be a string or null, because any other object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlName(object c, object d){((Control)c).Name=(string)d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddFormClosingHandler(object c, object d){((xForm)c).FormClosing+=(FormClosingEventHandler)d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddFormLoadHandler(object c, object d){((xForm)c).Load+=(EventHandler)d;}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void AddEnabledChangedHandler(object c, object d){((Control)c).EnabledChanged+=(EventHandler)d;}
        /// <summary>
        /// true lays out pending changes at once; false defers them until a PerformLayout call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ResumeControlLayout(object c, bool d){((Control)c).ResumeLayout(d);}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void PerformControlLayout(object c){((Control)c).PerformLayout();}
        /// <summary>
        /// c must implement ISupportInitialize. EndInit closes a batch started by BeginInit on the
        /// same component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void EndInitComponent(object c){((System.ComponentModel.ISupportInitialize)c).EndInit();}
        /// <summary>
        /// Has the same body as ResumeControlLayout, so either one gives the same result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ResumeControlLayoutSecondary(object c, bool d){((Control)c).ResumeLayout(d);}
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void PerformControlLayoutSecondary(object c){((Control)c).PerformLayout();}
        /// <summary>
        /// Takes no input and returns nothing, so any setup happens inside EmbeddedResourceLoader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void InitializeExternalServices(){EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();}
    }
}
