namespace EyesRelax
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Covers one screen other than the primary during a full-screen break. FullscreenForm
    /// creates it, hands it the picture and fades its Opacity, and closes it with BreakEnd.
    /// </summary>
    public class FullscreenForm2 : Form
    {
        public Color color;

        /// <summary>
        /// The screen this form covers.
        /// </summary>
        public Rectangle bounds;

        private PictureBox pictureBox1;

        public FullscreenForm2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the same picture as the primary screen; null hides it.
        /// </summary>
        public void ShowImage(Image image)
        {
            this.pictureBox1.Image = image;
            this.pictureBox1.Visible = image != null;
        }

        public void BreakEnd()
        {
            this.Close();
        }

        private void FullscreenForm2_Load(object sender, EventArgs e)
        {
            this.BackColor = this.color;
            this.Bounds = this.bounds;
        }

        private void FullscreenForm2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The picture belongs to FullscreenForm, which disposes it.
            this.pictureBox1.Image = null;
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FullscreenForm2";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new EventHandler(this.FullscreenForm2_Load);
            this.FormClosed += new FormClosedEventHandler(this.FullscreenForm2_FormClosed);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
