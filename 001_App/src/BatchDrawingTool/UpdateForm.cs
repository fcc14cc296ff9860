using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sw = SolidWorks.Interop.sldworks;

namespace BatchDrawingTool
{
    partial class UpdateForm : Form
    {
        internal static object ReadDisplayDimensions(object view)
        {
            return ((Sw.IView)view).GetDisplayDimensions();
        }

        internal static bool ActivateDrawingView(object drawing, object viewName)
        {
            return ((Sw.IDrawingDoc)drawing).ActivateView((string)viewName);
        }

        internal static int ReadDisplayDimensionType(object displayDimension)
        {
            return ((Sw.IDisplayDimension)displayDimension).GetType();
        }

        internal static object FetchDimension(object displayDimension, int index)
        {
            return ((Sw.IDisplayDimension)displayDimension).GetDimension2(index);
        }

        internal static double ReadDimensionValue(object dimension)
        {
            return ((Sw.IDimension)dimension).Value;
        }

        internal static object ReadSelectionName(object dimension)
        {
            return ((Sw.IDimension)dimension).GetNameForSelection();
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object ReadModelExtension(object model)
        {
            return ((Sw.IModelDoc2)model).Extension;
        }

        internal static bool SelectEntityById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int options)
        {
            return ((Sw.IModelDocExtension)extension).SelectByID2((string)name, (string)type, x, y, z, append, mark, (Sw.Callout)callout, options);
        }

        internal static void DeleteSelection(object model)
        {
            ((Sw.IModelDoc2)model).EditDelete();
        }

        internal static void AddToTable(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        internal static int AppendToList(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        internal static void SortList(object list)
        {
            ((ArrayList)list).Sort();
        }

        internal static object GetListEnumerator(object list)
        {
            return ((ArrayList)list).GetEnumerator();
        }

        internal static object LookupTableValue(object table, object key)
        {
            return ((Hashtable)table)[key];
        }

        internal static object FirstDisplayDimension(object view)
        {
            return ((Sw.IView)view).GetFirstDisplayDimension5();
        }

        internal static object ReadDimensionAnnotation(object displayDimension)
        {
            return ((Sw.IDisplayDimension)displayDimension).GetAnnotation();
        }

        internal static object ReadDimension(object displayDimension)
        {
            return ((Sw.IDisplayDimension)displayDimension).GetDimension();
        }

        internal static bool ListContainsItem(object list, object item)
        {
            return ((ArrayList)list).Contains(item);
        }

        internal static object ReadDimensionName(object dimension)
        {
            return ((Sw.IDimension)dimension).Name;
        }

        internal static object NextDisplayDimension(object displayDimension)
        {
            return ((Sw.IDisplayDimension)displayDimension).GetNext5();
        }

        internal static int CountAnnotations(object annotations)
        {
            return ((List<Sw.Annotation>)annotations).Count;
        }

        internal static bool SelectAnnotation(object annotation, bool append, int mark)
        {
            return ((Sw.IAnnotation)annotation).Select2(append, mark);
        }

        internal static void CollectGarbage()
        {
            GC.Collect();
        }

        internal static void PauseThread(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        internal static object AddHorizontalDimension(object model, double x, double y, double z)
        {
            return ((Sw.IModelDoc2)model).AddHorizontalDimension2(x, y, z);
        }

        internal static object AddVerticalDimension(object model, double x, double y, double z)
        {
            return ((Sw.IModelDoc2)model).AddVerticalDimension2(x, y, z);
        }

        internal static double SquareRoot(double value)
        {
            return Math.Sqrt(value);
        }

        internal static int ConvertToInt(double value)
        {
            return Convert.ToInt32(value);
        }

        internal static bool SetSheetScale(object sheet, double numerator, double denominator, bool firstAngle, bool updateViews)
        {
            return ((Sw.ISheet)sheet).SetScale(numerator, denominator, firstAngle, updateViews);
        }




        internal static bool TableHasKey(object table, object key)
        {
            return ((Hashtable)table).ContainsKey(key);
        }


        internal static object TableValues(object table)
        {
            return ((Hashtable)table).Values;
        }

        internal static object EnumerateItems(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        internal static int CountTableEntries(object table)
        {
            return ((Hashtable)table).Count;
        }



        internal static void ReleaseFormResources(object form, bool disposing)
        {
            ((UpdateForm)form).Dispose(disposing);
        }

        internal static void BeginLayoutSuspension(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void BeginComponentInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void HoldControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static Color MakeColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AttachClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetControlAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        internal static void SetControlContextMenu(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        internal static void SetListFormatting(object list, bool value)
        {
            ((ListControl)list).FormattingEnabled = value;
        }

        internal static void SetListItemHeight(object list, int height)
        {
            ((ListBox)list).ItemHeight = height;
        }

        internal static void SetListSelectionMode(object list, SelectionMode mode)
        {
            ((ListBox)list).SelectionMode = mode;
        }

        internal static void AttachDragDropHandler(object control, object handler)
        {
            ((Control)control).DragDrop += (DragEventHandler)handler;
        }

        internal static void AttachDragEnterHandler(object control, object handler)
        {
            ((Control)control).DragEnter += (DragEventHandler)handler;
        }

        internal static void AttachKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        internal static object ReadToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        internal static void AddToolStripItems(object items, object range)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }

        internal static object GetToolbarResourceOne()
        {
            return swtoolbar.Properties.Resources.ToolbarImageOne();
        }

        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void AttachToolStripClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetToolbarResourceTwo()
        {
            return swtoolbar.Properties.Resources.ToolbarImageTwo();
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void SetWorkerReportsProgress(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }

        internal static void SetWorkerSupportsCancellation(object worker, bool value)
        {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }

        internal static void AttachDoWorkHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        internal static void AttachWorkerCompletedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        internal static void AttachProgressHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        internal static object ReadControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControlToCollection(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void AttachCheckBoxChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void AttachRadioChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static object GetToolbarResourceThree()
        {
            return swtoolbar.Properties.Resources.ToolbarImageThree();
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetButtonTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        internal static void SetNumericDecimalPlaces(object numeric, int places)
        {
            ((NumericUpDown)numeric).DecimalPlaces = places;
        }

        internal static void SetNumericIncrement(object numeric, decimal increment)
        {
            ((NumericUpDown)numeric).Increment = increment;
        }

        internal static void SetNumericMaximum(object numeric, decimal maximum)
        {
            ((NumericUpDown)numeric).Maximum = maximum;
        }

        internal static void SetNumericValue(object numeric, decimal value)
        {
            ((NumericUpDown)numeric).Value = value;
        }
    }
}
