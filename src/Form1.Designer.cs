namespace EyesRelax
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form1
    {
        private IContainer components;

        private Label statusLabel;

        private Label label1;

        private NumericUpDown workTime;

        private Label label2;

        private NumericUpDown breakTime;

        private CheckBox longBreakEnabled;

        private Label label3;

        private NumericUpDown longBreakFreq;

        private Label label4;

        private NumericUpDown longBreakTime;

        private Button breakSettingsButton;

        private Button longBreakSettingsButton;

        private Label label5;

        private ComboBox profileComboBox;

        private Button loadProfileButton;

        private Button saveProfileButton;

        private Button deleteProfileButton;

        private NotifyIcon notifyIcon1;

        private Timer timer1;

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
            this.components = new Container();
            this.statusLabel = new Label();
            this.label1 = new Label();
            this.workTime = new NumericUpDown();
            this.label2 = new Label();
            this.breakTime = new NumericUpDown();
            this.longBreakEnabled = new CheckBox();
            this.label3 = new Label();
            this.longBreakFreq = new NumericUpDown();
            this.label4 = new Label();
            this.longBreakTime = new NumericUpDown();
            this.breakSettingsButton = new Button();
            this.longBreakSettingsButton = new Button();
            this.label5 = new Label();
            this.profileComboBox = new ComboBox();
            this.loadProfileButton = new Button();
            this.saveProfileButton = new Button();
            this.deleteProfileButton = new Button();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)this.workTime).BeginInit();
            ((ISupportInitialize)this.breakTime).BeginInit();
            ((ISupportInitialize)this.longBreakFreq).BeginInit();
            ((ISupportInitialize)this.longBreakTime).BeginInit();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new Point(12, 12);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(276, 20);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "";
            this.statusLabel.Font = new Font(this.Font, FontStyle.Bold);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 46);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Work time (minutes)";
            // 
            // workTime
            // 
            this.workTime.Location = new Point(208, 44);
            this.workTime.Name = "workTime";
            this.workTime.Size = new Size(80, 20);
            this.workTime.TabIndex = 2;
            this.workTime.Maximum = new decimal(1440);
            this.workTime.Minimum = new decimal(1);
            this.workTime.Value = new decimal(1);
            this.workTime.ValueChanged += new EventHandler(this.settings_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 72);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Break time (seconds)";
            // 
            // breakTime
            // 
            this.breakTime.Location = new Point(208, 70);
            this.breakTime.Name = "breakTime";
            this.breakTime.Size = new Size(80, 20);
            this.breakTime.TabIndex = 4;
            this.breakTime.Maximum = new decimal(86400);
            this.breakTime.Minimum = new decimal(1);
            this.breakTime.Value = new decimal(1);
            this.breakTime.ValueChanged += new EventHandler(this.settings_ValueChanged);
            // 
            // longBreakEnabled
            // 
            this.longBreakEnabled.Location = new Point(12, 98);
            this.longBreakEnabled.Name = "longBreakEnabled";
            this.longBreakEnabled.Size = new Size(190, 20);
            this.longBreakEnabled.TabIndex = 5;
            this.longBreakEnabled.Text = "Long breaks";
            this.longBreakEnabled.CheckedChanged += new EventHandler(this.settings_ValueChanged);
            this.longBreakEnabled.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(28, 124);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "After this many breaks";
            // 
            // longBreakFreq
            // 
            this.longBreakFreq.Location = new Point(208, 122);
            this.longBreakFreq.Name = "longBreakFreq";
            this.longBreakFreq.Size = new Size(80, 20);
            this.longBreakFreq.TabIndex = 7;
            this.longBreakFreq.Maximum = new decimal(1000);
            this.longBreakFreq.Minimum = new decimal(1);
            this.longBreakFreq.Value = new decimal(1);
            this.longBreakFreq.ValueChanged += new EventHandler(this.settings_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(28, 150);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.Text = "Long break time (seconds)";
            // 
            // longBreakTime
            // 
            this.longBreakTime.Location = new Point(208, 148);
            this.longBreakTime.Name = "longBreakTime";
            this.longBreakTime.Size = new Size(80, 20);
            this.longBreakTime.TabIndex = 9;
            this.longBreakTime.Maximum = new decimal(86400);
            this.longBreakTime.Minimum = new decimal(1);
            this.longBreakTime.Value = new decimal(1);
            this.longBreakTime.ValueChanged += new EventHandler(this.settings_ValueChanged);
            // 
            // breakSettingsButton
            // 
            this.breakSettingsButton.Location = new Point(12, 182);
            this.breakSettingsButton.Name = "breakSettingsButton";
            this.breakSettingsButton.Size = new Size(134, 26);
            this.breakSettingsButton.TabIndex = 10;
            this.breakSettingsButton.Text = "Break settings";
            this.breakSettingsButton.UseVisualStyleBackColor = true;
            this.breakSettingsButton.Click += new EventHandler(this.breakSettingsButton_Click);
            // 
            // longBreakSettingsButton
            // 
            this.longBreakSettingsButton.Location = new Point(154, 182);
            this.longBreakSettingsButton.Name = "longBreakSettingsButton";
            this.longBreakSettingsButton.Size = new Size(134, 26);
            this.longBreakSettingsButton.TabIndex = 11;
            this.longBreakSettingsButton.Text = "Long break settings";
            this.longBreakSettingsButton.UseVisualStyleBackColor = true;
            this.longBreakSettingsButton.Click += new EventHandler(this.longBreakSettingsButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 223);
            this.label5.Name = "label5";
            this.label5.TabIndex = 12;
            this.label5.Text = "Profile";
            // 
            // profileComboBox
            // 
            this.profileComboBox.Location = new Point(60, 220);
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new Size(228, 21);
            this.profileComboBox.TabIndex = 13;
            this.profileComboBox.FormattingEnabled = true;
            // 
            // loadProfileButton
            // 
            this.loadProfileButton.Location = new Point(60, 248);
            this.loadProfileButton.Name = "loadProfileButton";
            this.loadProfileButton.Size = new Size(76, 24);
            this.loadProfileButton.TabIndex = 14;
            this.loadProfileButton.Text = "Load";
            this.loadProfileButton.UseVisualStyleBackColor = true;
            this.loadProfileButton.Click += new EventHandler(this.loadProfileButton_Click);
            // 
            // saveProfileButton
            // 
            this.saveProfileButton.Location = new Point(136, 248);
            this.saveProfileButton.Name = "saveProfileButton";
            this.saveProfileButton.Size = new Size(76, 24);
            this.saveProfileButton.TabIndex = 15;
            this.saveProfileButton.Text = "Save";
            this.saveProfileButton.UseVisualStyleBackColor = true;
            this.saveProfileButton.Click += new EventHandler(this.saveProfileButton_Click);
            // 
            // deleteProfileButton
            // 
            this.deleteProfileButton.Location = new Point(212, 248);
            this.deleteProfileButton.Name = "deleteProfileButton";
            this.deleteProfileButton.Size = new Size(76, 24);
            this.deleteProfileButton.TabIndex = 16;
            this.deleteProfileButton.Text = "Delete";
            this.deleteProfileButton.UseVisualStyleBackColor = true;
            this.deleteProfileButton.Click += new EventHandler(this.deleteProfileButton_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = SystemIcons.Application;
            this.notifyIcon1.Text = "EyesRelax";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 284);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.workTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.breakTime);
            this.Controls.Add(this.longBreakEnabled);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.longBreakFreq);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.longBreakTime);
            this.Controls.Add(this.breakSettingsButton);
            this.Controls.Add(this.longBreakSettingsButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.profileComboBox);
            this.Controls.Add(this.loadProfileButton);
            this.Controls.Add(this.saveProfileButton);
            this.Controls.Add(this.deleteProfileButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "EyesRelax";
            this.Load += new EventHandler(this.Form1_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            ((ISupportInitialize)this.workTime).EndInit();
            ((ISupportInitialize)this.breakTime).EndInit();
            ((ISupportInitialize)this.longBreakFreq).EndInit();
            ((ISupportInitialize)this.longBreakTime).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
