using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Lays out an editor dialog: the editor control above a row of buttons. OK and Cancel close
    /// with their own results; Apply closes with DialogResult.Yes, which the callers' loops take
    /// as "send the values and show the dialog again".
    /// </summary>
    internal static class DialogLayout
    {
        internal static Button Setup(Form form, Control editor, string title, bool withApply)
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 35;
            pnlButtons.Name = "pnlButtons";

            Button btnCancel = NewButton("btnCancel", "Cancel", DialogResult.Cancel);
            Button btnOK = NewButton("btnOK", "OK", DialogResult.OK);
            pnlButtons.Controls.Add(btnCancel);
            if (withApply)
                pnlButtons.Controls.Add(NewButton("btnApply", "Apply", DialogResult.Yes));
            pnlButtons.Controls.Add(btnOK);

            editor.Dock = DockStyle.Fill;
            form.SuspendLayout();
            form.ClientSize = new Size(editor.Width, editor.Height + pnlButtons.Height);
            form.Controls.Add(editor);
            form.Controls.Add(pnlButtons);
            form.AcceptButton = btnOK;
            form.CancelButton = btnCancel;
            form.AutoScaleDimensions = new SizeF(6F, 13F);
            form.AutoScaleMode = AutoScaleMode.Font;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.Text = title;
            form.ResumeLayout(false);
            return btnOK;
        }

        private static Button NewButton(string name, string text, DialogResult result)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Size = new Size(75, 23);
            btn.DialogResult = result;
            return btn;
        }
    }
}
