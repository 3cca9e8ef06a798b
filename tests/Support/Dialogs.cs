using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Enterprise.Tests.Support
{
    /// <summary>
    /// Answers the modal windows (message boxes, dialogs) that open while an action runs on the
    /// test's thread: a WinForms timer, which keeps ticking inside modal loops, hands each new
    /// window to the answer callback and records the texts it showed.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer mTimer = new Timer();
        private readonly HashSet<Form> mSeen = new HashSet<Form>();
        private readonly Func<Form, bool> mAnswer;

        /// <summary>Texts of every window answered, with the texts of its labels.</summary>
        public List<string> Shown { get; private set; }

        /// <param name="answer">Gets each new window; returns true once it has answered it.</param>
        public Dialogs(Func<Form, bool> answer)
        {
            Shown = new List<string>();
            mAnswer = answer;
            foreach (Form form in Application.OpenForms)
                mSeen.Add(form);
            mTimer.Interval = 100;
            mTimer.Tick += Tick;
            mTimer.Start();
        }

        /// <summary>Closes every message box with the given result (e.g. OK or Yes).</summary>
        public static Dialogs Answer(DialogResult result)
        {
            return new Dialogs(form => { form.DialogResult = result; return true; });
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (mSeen.Contains(form) || !form.Visible || !form.Modal)
                    continue;
                // Mono's message box paints its text (field msgbox_text) instead of showing it in a control.
                System.Reflection.FieldInfo message = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Shown.Add(form.Text + ": " + (message != null ? message.GetValue(form) + " " : string.Empty) + string.Join(" ", AllControls(form).Select(c => c.Text)));
                if (mAnswer(form))
                    mSeen.Add(form);
            }
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>A mouse click on the row's header, as the user picks a row.</summary>
        public static void ClickRowHeader(DataGridView grid, int row)
        {
            System.Drawing.Rectangle bounds = grid.GetRowDisplayRectangle(row, false);
            Click(grid, grid.RowHeadersWidth / 2, bounds.Y + bounds.Height / 2);
        }

        /// <summary>A mouse click on the cell's middle (on a tick Mono's grid toggles it).</summary>
        public static void ClickCell(DataGridView grid, int column, int row)
        {
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            Click(grid, cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
        }

        private static void Click(DataGridView grid, int x, int y)
        {
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            DemoDatabase.Invoke(grid, "OnMouseDown", click);
            DemoDatabase.Invoke(grid, "OnMouseUp", click);
            DemoDatabase.Invoke(grid, "OnMouseClick", click);
        }

        /// <summary>Types the text into the control as the keyboard does (WM_CHAR to the control), then Tab if it is to be left.</summary>
        public static void Type(Control control, string text, bool leave)
        {
            control.Focus();
            System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (char c in text)
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
            if (leave)
            {
                Message tab = Message.Create(control.Handle, 0x0100, (IntPtr)Keys.Tab, IntPtr.Zero);
                control.PreProcessMessage(ref tab);
            }
            Application.DoEvents();
        }

        public void Dispose()
        {
            mTimer.Stop();
            mTimer.Dispose();
        }
    }
}
