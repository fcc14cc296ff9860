/*
 * A Windows Forms main window whose button click and label enabled-change handlers only show a
 * message that the screen does not apply to this edition. The label click handler instead
 * re-raises the form's own Click handlers. It finds them through GetEventHandlers, which reads the
 * form's non-public Events list by reflection and looks up the static key field on Control by
 * name. GetEventHandlers returns null as soon as any lookup step finds nothing.
 */
namespace FormsApp
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the string-table lookup happens
        /// before InitializeComponent.
        /// </summary>
        private object notice = GetResource(220086);
        private System.ComponentModel.IContainer components;
        private object transparentPanel1;
        private object button1;
        private object pictureBox1;
        private object label1;
        private object listBox1;
        private object checkedListBox1;

        internal MainForm()
        {
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components) != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This screen is not applicable to this customised edition");
        }
        private void label2_Click(object sender, EventArgs e)
        {
            // A null result means no handler is attached to the form's Click event, or a
            // reflection lookup failed, so nothing is raised.
            Delegate[] eventHandlerDelegates = GetEventHandlers(this, "EventClick", typeof(Control));
            if (eventHandlerDelegates == null)
                return;

            foreach (Delegate eventHandlerDelegate in eventHandlerDelegates)
            {
                // Each handler receives the label's sender and arguments, not the form, so it sees
                // the label as the source.
                eventHandlerDelegate.DynamicInvoke(new object[] { sender, e });
            }

        }
        internal static Delegate[] GetEventHandlers(object target, object eventName, Type ownerType)
        {
            PropertyInfo propInfo = target.GetType().GetProperty("Events",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (propInfo == null)
                return null;
            EventHandlerList eventHandlers = propInfo.GetValue(target, null) as EventHandlerList;
            if (eventHandlers == null)
                return null;

            // The cast to string throws InvalidCastException if eventName holds another type.
            // IgnoreCase lets the name's casing differ from the field's.
            System.Reflection.FieldInfo eventField = ownerType.GetField((string)eventName,
                System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Static);
            if (eventField == null)
                return null;

            // The key field is static, so the target passed to GetValue is ignored.
            Delegate eventHandlerValue = eventHandlers[eventField.GetValue(target)];
            if (eventHandlerValue == null)
                return null;

            // Get the invocation list of the event handler.
            return eventHandlerValue.GetInvocationList();
        }
        private void label2_EnabledChanged(object sender, EventArgs e)
        {
            MessageBox.Show("This screen is not applicable to this customised edition");
        }

        /// <summary>
        /// The string is returned as object, so callers must cast it to use it as text.
        /// </summary>
        internal static object GetResource(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
    }

}
