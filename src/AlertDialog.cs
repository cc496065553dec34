/*
 * Builds a small top-most window whose message and button text come from the caller and whose
 * countdown label is rewritten from outside. Form1 opens one for a notification or a dialog break,
 * calls ShowTimeLeft on each timer tick and learns of the close only through onClosed. The shared
 * config carries the window position from one dialog to the next.
 */
namespace EyesRelax
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The small top-most dialog that announces a break or shows it, with the time left. Its button
    /// closes it, and closing it calls onClosed. It opens where the last one was closed
    /// (config.alertDialogLocation), or at the bottom right of the primary screen while that is
    /// (-1, -1).
    /// </summary>
    internal class AlertDialog : Form
    {
        private readonly EyesRelaxConfig config;

        private readonly NotifyDelegate onClosed;

        private Label messageLabel;

        private Label timeLeftLabel;

        private Button button1;

        public AlertDialog(EyesRelaxConfig config, string message, string buttonText, NotifyDelegate onClosed)
        {
            this.InitializeComponent();
            this.config = config;
            this.onClosed = onClosed;
            this.messageLabel.Text = message;
            this.button1.Text = buttonText;
        }

        public void ShowTimeLeft(int secondsLeft)
        {
            // Formats minutes and seconds with at least two digits each: 125 gives "02:05", and
            // 3725 gives "62:05" because minutes are not capped at 59.
            this.timeLeftLabel.Text = string.Format("{0:d2}:{1:d2}", secondsLeft / 60, secondsLeft % 60);
        }

        private void AlertDialog_Load(object sender, EventArgs e)
        {
            if (this.config.alertDialogLocation == new Point(-1, -1))
            {
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                // Leaves a 16-pixel margin inside the working area, which excludes the taskbar.
                this.Location = new Point(workingArea.Right - 16 - this.Width, workingArea.Bottom - 16 - this.Height);
            }
            else
            {
                this.Location = this.config.alertDialogLocation;
            }
        }

        private void AlertDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stored before onClosed runs, so for a break dialog the new position is already in
            // config when OnBreakEnd saves it.
            this.config.alertDialogLocation = this.Location;
            this.onClosed();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.timeLeftLabel = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(276, 36);
            this.messageLabel.TabIndex = 0;
            this.timeLeftLabel.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
            this.timeLeftLabel.Location = new Point(12, 52);
            this.timeLeftLabel.Name = "timeLeftLabel";
            this.timeLeftLabel.Size = new Size(100, 28);
            this.timeLeftLabel.TabIndex = 1;
            this.button1.Location = new Point(148, 54);
            this.button1.Name = "button1";
            this.button1.Size = new Size(140, 26);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 92);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.timeLeftLabel);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "EyesRelax";
            this.TopMost = true;
            this.Load += new EventHandler(this.AlertDialog_Load);
            this.FormClosed += new FormClosedEventHandler(this.AlertDialog_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
