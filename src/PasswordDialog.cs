/*
 * Keeps password prompts in a static table by name, so callers can look one up or learn that one
 * is already open. CreatePasswordDialog registers a new dialog. Init gives it the expected
 * password, the message and the callback, and the caller sets posLeft and posTop before the dialog
 * loads. OK compares the typed text with the password: a match closes the dialog and then calls
 * onOk. Closing by any path removes the name from the table.
 */
namespace EyesRelax
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for a password and calls back when it is right. At most one dialog of a name is open:
    /// it is registered from CreatePasswordDialog until it closes.
    /// </summary>
    public class PasswordDialog : Form
    {
        /// <summary>
        /// Shared by every dialog; a name stays here from CreatePasswordDialog until that dialog's
        /// FormClosed runs.
        /// </summary>
        private static readonly Dictionary<string, PasswordDialog> instances = new Dictionary<string, PasswordDialog>();

        /// <summary>
        /// When set, a wrong password only empties the field, without a message box.
        /// </summary>
        public bool silentMode;

        public int posLeft;

        public int posTop;

        private readonly string name;

        private string password;

        private NotifyDelegate onOk;

        private Label messageLabel;

        private TextBox passwordBox;

        private Button okButton;

        private Button cancelButton;

        /// <summary>
        /// Private, so every dialog comes through CreatePasswordDialog and is registered.
        /// </summary>
        private PasswordDialog(string name)
        {
            this.InitializeComponent();
            this.name = name;
        }

        public static PasswordDialog GetInstance(string name)
        {
            PasswordDialog passwordDialog;
            return instances.TryGetValue(name, out passwordDialog) ? passwordDialog : null;
        }

        /// <summary>
        /// Gives null while a dialog of this name is open.
        /// </summary>
        public static PasswordDialog CreatePasswordDialog(string name)
        {
            if (instances.ContainsKey(name))
            {
                return null;
            }

            var passwordDialog = new PasswordDialog(name);
            instances[name] = passwordDialog;
            return passwordDialog;
        }

        public void Init(string password, string message, NotifyDelegate onOk)
        {
            this.password = password;
            this.messageLabel.Text = message;
            this.onOk = onOk;
        }

        private void PasswordDialog_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual, so this alone places the dialog; posLeft and posTop must be
            // set before it is shown.
            this.Location = new Point(this.posLeft, this.posTop);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison; until Init runs the password is null, which no
            // typed text equals.
            if (this.passwordBox.Text == this.password)
            {
                this.Close();
                this.onOk();
                return;
            }

            this.passwordBox.Text = string.Empty;
            this.passwordBox.Focus();
            if (!this.silentMode)
            {
                MessageBox.Show(this, UserMessages.PasswordDialog_wrong_password, this.Text);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PasswordDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            instances.Remove(this.name);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.passwordBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(260, 32);
            this.messageLabel.TabIndex = 0;
            this.passwordBox.Location = new Point(12, 48);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PasswordChar = '*';
            this.passwordBox.Size = new Size(260, 20);
            this.passwordBox.TabIndex = 1;
            this.okButton.Location = new Point(116, 78);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 24);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(197, 78);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 112);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "EyesRelax";
            this.Load += new EventHandler(this.PasswordDialog_Load);
            this.FormClosed += new FormClosedEventHandler(this.PasswordDialog_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
