/*
 * Lets the user rearrange the buttons on buttonPanel by dragging, and keeps that arrangement in a
 * layout file. OnButtonMouseDown records the pointer offset, the parent size and the button's
 * starting point in LastError and Attempts, and sets IsBusy. OnMouseMoveSimple then moves the
 * button while IsBusy holds. OnButtonMouseMove clears IsBusy, treats a quick press as a click, and
 * otherwise swaps the button with the control under the pointer and sets HasPendingSave.
 * SaveControlLayout and LoadControlLayout write and read the positions as "tag,x,y," triples, and
 * ApplyFormLayout moves another form's "ButtonStyle" control into ItemList.
 */
namespace DesignerLayout
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        private void OnButtonMouseDown(object sender, MouseEventArgs args)
        {
            // A right press only records the button in ActiveRequest and starts no drag.
            if (args.Button == MouseButtons.Right)
            {
                ActiveRequest = (Button)sender;
                return;
            }

            LastClickTicks = DateTime.Now.Ticks;

            Button button = (Button)sender;
            button.BringToFront();
            DragStartX = args.X;
            DragStartY = args.Y;

            Control parent = button.Parent;
            ControlWidth = parent.Size.Width;
            ControlHeight = parent.Size.Height;

            // The starting location is kept so every failed or cancelled drop can restore it.
            LastError = button.Location.X;
            Attempts = button.Location.Y;
            IsBusy = true;
        }

        private void OnButtonMouseMove(object sender, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Right)
                return;

            Button button = (Button)sender;

            // With no drag in progress, a button with a Tag is handled as a click.
            if (!IsBusy)
            {
                if (button.Tag != null)
                    ApplyWindowState(Convert.ToInt32(button.Tag), false);
                return;
            }

            IsBusy = false;
            if (Cursor == Cursors.SizeAll)
                Cursor = Cursors.Default;

            long elapsed = DateTime.Now.Ticks - LastClickTicks;
            // A tick is 100 ns, so 4000000 ticks is 0.4 s; a shorter press snaps back and counts
            // as a click.
            if (elapsed <= 4000000)
            {
                button.Location = new Point(LastError, Attempts);
                if (button.Tag != null)
                    ApplyWindowState(Convert.ToInt32(button.Tag), false);
                return;
            }

            int newX = button.Location.X;
            int newY = button.Location.Y;
            // Adds the pointer's movement since the press to the location, giving the button's new
            // top-left corner.
            newX = args.X + newX - DragStartX;
            newY = args.Y + newY - DragStartY;

            // Dropping is allowed only while the corner lies strictly between minus the button
            // size and the parent size.
            if (newX >= ControlWidth || newX <= button.Width * -1 ||
                newY >= ControlHeight || newY <= button.Height * -1)
            {
                button.Location = new Point(LastError, Attempts);
                return;
            }

            // Sending the button back lets GetChildAtPoint find the control beneath it at the
            // pointer position.
            button.SendToBack();
            Control target = buttonPanel.GetChildAtPoint(new Point(newX + DragStartX, newY + DragStartY));
            button.BringToFront();

            if (target == null)
            {
                button.Location = new Point(LastError, Attempts);
                return;
            }

            button.Location = target.Location;
            int stepX = (LastError - button.Location.X) / 10;
            int stepY = (Attempts - button.Location.Y) / 10;

            target.BringToFront();
            button.BringToFront();

            Color originalColor = target.BackColor;
            target.BackColor = Color.FromArgb(128, 128, 255);

            // Each step sleeps 15 ms and refreshes the panel, so the target slides toward the
            // button's old place over about 150 ms.
            for (int step = 0; step < 10; step++)
            {
                target.Location = new Point(target.Location.X + stepX, target.Location.Y + stepY);
                Thread.Sleep(15);
                buttonPanel.Refresh();
            }

            target.BackColor = originalColor;
            target.Location = new Point(LastError, Attempts);
            HasPendingSave = true;
        }

        private void OnMouseMoveSimple(object sender, MouseEventArgs args)
        {
            if (!IsBusy)
                return;

            Button button = (Button)sender;
            int x = button.Location.X;
            int y = button.Location.Y;
            x = args.X + x - DragStartX;
            y = args.Y + y - DragStartY;
            button.Location = new Point(x, y);
            Cursor = Cursors.SizeAll;
        }

        private void SaveControlLayout()
        {
            // Nothing is written unless a swap has happened.
            if (HasPendingSave == false)
                return;
            try
            {
                string layout = "";
                foreach (Control control in buttonPanel.Controls)
                {
                    if (control.Tag == null)
                        continue;

                    // Each tagged control adds a triple with a trailing comma, e.g. "a,10,20,".
                    layout = layout + control.Tag.ToString()
                        + "," + control.Left.ToString()
                        + "," + control.Top.ToString() + ",";
                }

                File.WriteAllText(GetLayoutFilePath(), layout);

                CommitLayoutFile(GetLayoutFilePath());
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void LoadControlLayout()
        {
            try
            {
                var content = File.ReadAllText(GetLayoutFilePath());
                // The trailing comma yields an empty last part; "a,10,20," splits into four parts
                // and the loop stops after i = 0 because 5 < 4 fails.
                var parts = content.Split(new char[] { ',' });

                if (parts.Length < 3) return;
                var positions = new Hashtable();
                for (var i = 0; i + 2 < parts.Length; i += 3)
                {
                    var position = new Point(Int32.Parse(parts[i + 1]), Int32.Parse(parts[i + 2]));
                    // A duplicate tag or a non-numeric coordinate throws, and the catch shows the
                    // message.
                    positions.Add(parts[i], position);
                }

                foreach (Control control in buttonPanel.Controls)
                {
                    if (control.Tag == null) continue;
                    string tag = control.Tag.ToString();
                    if (tag == "") continue;

                    // Controls whose tag is absent from the file keep their current location.
                    if (positions.ContainsKey(tag))
                    {
                        control.Location = (Point)positions[tag];
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void ApplyFormLayout(System.Windows.Forms.Form form)
        {
            if (form == null)
                return;

            // Tag is object-typed, so == compares references, not values.
            if (adoptedForm != null && adoptedForm.Tag == form.Tag)
                return;

            Control itemList = ItemList;
            // Returns ItemList's current content to the previously adopted form before a new one
            // is taken.
            if (itemList.Controls.Count > 0)
                adoptedForm.Controls.Add(itemList.Controls[0]);

            adoptedForm = form;

            Control[] found = form.Controls.Find("ButtonStyle", true);
            // adoptedForm is already updated when no "ButtonStyle" control is found; only
            // HeaderPanel is shown.
            if (found.Length == 0)
            {
                HeaderPanel.Visible = true;
                return;
            }

            Control content = found[0];
            int width = content.Bounds.Width;
            int height = content.Bounds.Height;

            itemList.Controls.Clear();
            itemList.Controls.Add(content);
            itemList.BackColor = form.BackColor;

            String title = form.Text.Replace("", "").Replace("", "").Replace("", "").Replace("", "").Replace("", "");
            // Keeps the first LabelStart characters of the window title and appends the adopted
            // form's title.
            Text = Text.Substring(0, LabelStart) + "" + title;

            // The window is sized to the moved control plus the RightEdgeX and BottomEdgeY
            // margins.
            ClientSize = new Size(width + RightEdgeX, height + BottomEdgeY);
            Icon = form.Icon;

            itemList.BringToFront();
            HeaderPanel.Visible = true;
        }
    }
}
