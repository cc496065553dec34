namespace EyesRelax
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using EyesRelax.Properties;

    public partial class FullscreenForm : Form
    {
        private IContainer components;

        private Button button1;

        private PictureBox pictureBox1;

        private ProgressBar progressBar1;

        private TextBox timeLeftBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(
                typeof (FullscreenForm));
            this.button1 = new Button();
            this.timeLeftBox = new TextBox();
            this.progressBar1 = new ProgressBar();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = Color.White;
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Image = Resources._cancel;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.onCancelClick);
            this.timeLeftBox.AccessibleDescription = null;
            this.timeLeftBox.AccessibleName = null;
            resources.ApplyResources(this.timeLeftBox, "timeLeftBox");
            this.timeLeftBox.BackColor = Color.White;
            this.timeLeftBox.BackgroundImage = null;
            this.timeLeftBox.BorderStyle = BorderStyle.FixedSingle;
            this.timeLeftBox.Name = "timeLeftBox";
            this.timeLeftBox.ReadOnly = true;
            this.progressBar1.AccessibleDescription = null;
            this.progressBar1.AccessibleName = null;
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.BackgroundImage = null;
            this.progressBar1.Font = null;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Value = 100;
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.timeLeftBox);
            this.Controls.Add(this.button1);
            this.Font = null;
            this.Name = "FullscreenForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FullscreenForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.FullscreenForm_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.FullscreenForm_FormClosing);

            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
