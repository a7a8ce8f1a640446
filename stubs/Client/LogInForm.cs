// Part of the client component stand-in (see RWSClient.cs): the small login dialog of LogInDlg,
// asking group, user and password.
using System.Drawing;
using System.Windows.Forms;

namespace RWSClientLib
{
    class LogInForm : Form
    {
        public readonly TextBox Group = new TextBox(), User = new TextBox(), Pass = new TextBox();

        public LogInForm(string group, string user, string pass)
        {
            Text = "Log in";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, 120);
            Pass.PasswordChar = '*';
            Group.Text = group;
            User.Text = user;
            Pass.Text = pass;
            string[] names = { "Group", "User", "Password" };
            TextBox[] boxes = { Group, User, Pass };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new Point(8, 11 + i * 26), AutoSize = true });
                boxes[i].SetBounds(80, 8 + i * 26, 170, 20);
                Controls.Add(boxes[i]);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(94, 88) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 88) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
