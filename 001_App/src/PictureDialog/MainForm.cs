/*
 * A Windows Forms window that shows a message box when it loads and, on a button click, uses
 * reflection to read the delegates stored under one key in the form's nonpublic Events list and
 * invokes each with the click's sender and arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PictureDialog
{
    internal partial class MainForm : Form
    {
        private IContainer components;
        private Button btnVerify;
        private PictureBox edge;
        private Label txtValue;
        private Label Label2;

        /// <summary>
        /// The component container is disposed only when c is true, meaning an explicit Dispose
        /// rather than finalization.
        /// </summary>
        protected override void Dispose(bool c)
        {
            if (c && components != null)
            {
                components.Dispose();
            }
            base.Dispose(c);
        }

        private void InitializeComponent()
        {
            btnVerify = new Button();
            edge = new PictureBox();
            txtValue = new Label();
            Label2 = new Label();
            ((ISupportInitialize)(edge)).BeginInit();
            SuspendLayout();

            btnVerify.Location = new Point(63, 81);
            btnVerify.Name = "btnVerify";
            btnVerify.Size = new Size(75, 23);
            btnVerify.TabIndex = 0;
            btnVerify.Text = "btnVerify";
            btnVerify.UseVisualStyleBackColor = true;
            btnVerify.Click += btnVerify_Click;

            edge.BackColor = Color.FromArgb(255, 192, 192);
            edge.BorderStyle = BorderStyle.FixedSingle;
            edge.Location = new Point(30, 128);
            edge.Name = "edge";
            edge.Padding = new Padding(2);
            edge.Size = new Size(511, 319);
            edge.SizeMode = PictureBoxSizeMode.StretchImage;
            edge.TabIndex = 1;
            edge.TabStop = false;

            txtValue.AutoSize = true;
            txtValue.BackColor = Color.FromArgb(255, 128, 0);
            txtValue.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            txtValue.ForeColor = Color.White;
            txtValue.Location = new Point(37, 138);
            txtValue.Name = "txtValue";
            txtValue.Padding = new Padding(3);
            txtValue.Size = new Size(98, 21);
            txtValue.TabIndex = 29;
            txtValue.Text = "Check SLDWorks!!";

            Label2.AutoSize = true;
            Label2.Location = new Point(310, 268);
            Label2.Name = "Label2";
            Label2.Size = new Size(41, 12);
            Label2.TabIndex = 30;
            Label2.Text = "Label2";

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(767, 565);
            Controls.Add(Label2);
            Controls.Add(txtValue);
            Controls.Add(edge);
            Controls.Add(btnVerify);
            Name = "Form1";
            Text = "Form1";
            Load += MainForm_Load;
            ((ISupportInitialize)(edge)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            MessageBox.Show("dd");
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Any missing step in the lookup yields null, so the click then does nothing.
            Delegate[] handlers = GetEventHandlers(this, "dd", typeof(Control));
            if (handlers == null)
            {
                return;
            }
            foreach (Delegate handler in handlers)
            {
                // Each delegate receives the click's own sender and arguments, so its signature
                // must take exactly two matching parameters.
                handler.DynamicInvoke(new object[] { sender, e });
            }
        }

        /// <summary>
        /// Reads c's nonpublic Events property, finds a static nonpublic field on type e whose name
        /// matches d ignoring case, and uses that field's value as the key into the
        /// EventHandlerList.
        /// </summary>
        internal static Delegate[] GetEventHandlers(object c, object d, Type e)
        {
            PropertyInfo eventsProperty = c.GetType().GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            if (eventsProperty == null)
            {
                return null;
            }
            object events = eventsProperty.GetValue(c, null);
            if (events == null || !(events is EventHandlerList))
            {
                return null;
            }
            EventHandlerList list = (EventHandlerList)events;
            FieldInfo keyField = e.GetField((string)d, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.NonPublic);
            if (keyField == null)
            {
                return null;
            }
            Delegate handler = list[keyField.GetValue(c)];
            if (handler == null)
            {
                return null;
            }
            // The combined delegate is split so each subscriber is invoked separately.
            return handler.GetInvocationList();
        }

        private void ShowVerifyMessage(object sender, EventArgs e)
        {
            MessageBox.Show("sd");
        }
    }
}
