/*
 * Runs the break cycle from a one-second timer. While working, it lowers
 * config.lastBreak_secondsLeft, notifies once when the next break's notificationTime is reached,
 * and starts a break at zero. During a break, it lowers breakSecondsLeft and ends the break at
 * zero. A counter of short breaks, kept in config and compared with longBreakFreq, picks the long
 * or the short settings. A break is shown as an AlertDialog or as a FullscreenForm, and the timer
 * or the closing of the dialog leads to OnBreakEnd, which restarts the work countdown. The
 * settings controls and the profile buttons write to the shared config and save it at once.
 */
namespace EyesRelax
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The main window. A one-second timer counts the work time down to the next break, shows the
    /// break the way its BreakConfig says and counts it down too. The window holds the schedule
    /// settings and the profiles; the tray icon carries the balloon notification.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The window whose config.debugFile Log writes to.
        /// </summary>
        private static Form1 instance;

        /// <summary>
        /// Shared with every AlertDialog this window opens. It also holds the running work
        /// countdown and the short-break counter, which the constructor reads back after Load.
        /// </summary>
        internal readonly EyesRelaxConfig config = new EyesRelaxConfig();

        /// <summary>
        /// Picks which countdown the timer runs. OnBreakEnd tests it, so the timer and the closing
        /// of the dialog cannot both end the same break.
        /// </summary>
        private bool inBreak;

        /// <summary>
        /// Seconds left in the current break; it has a meaning only while inBreak is set.
        /// </summary>
        private int breakSecondsLeft;

        /// <summary>
        /// The settings of the break showing, or of the last one.
        /// </summary>
        private BreakConfig currentBreak;

        /// <summary>
        /// Limits the notification to one per work period; RestartWorkCountdown clears it.
        /// </summary>
        private bool notified;

        private FullscreenForm fullscreenForm;

        private AlertDialog breakDialog;

        private AlertDialog notificationDialog;

        /// <summary>
        /// The keyboard hook of a forcible break, kept here so that the delegate lives as long as
        /// the hook.
        /// </summary>
        private FullscreenForm.LowLevelKeyboardProcDelegate keyboardProc;

        /// <summary>
        /// Set while ShowConfig fills the controls, so their change events write nothing back.
        /// </summary>
        private bool showingConfig;

        public Form1()
        {
            this.InitializeComponent();
            instance = this;
            this.config.Init(this);
            this.config.Load();
            // Read only after Load has filled config.
            this.Location = new Point(this.config.left, this.config.top);

            // A countdown saved longer ago than a break lasts means the break was taken while the
            // program was closed.
            if (this.config.lastBreak_secondsLeft < 0
                || (DateTime.Now - this.config.lastBreak_dateTime).TotalSeconds > (double)this.config.breakTime)
            {
                // Otherwise the saved countdown resumes. With breakTime 20, a countdown saved 10
                // seconds ago carries on from its value, while one saved 30 seconds ago starts a
                // full work period.
                this.RestartWorkCountdown();
            }

            // ShowConfig raises showingConfig, so filling the controls here neither saves nor
            // restarts the countdown.
            this.ShowConfig();
            this.ShowStatus();
        }

        /// <summary>
        /// Appends the time and the message to config.debugFile; does nothing while that is empty.
        /// </summary>
        public static void Log(string message)
        {
            // Returns when no window has been constructed yet or no debug file is set.
            if (instance == null || string.IsNullOrEmpty(instance.config.debugFile))
            {
                return;
            }

            // Each call opens, appends to and closes the file; an I/O exception is not caught here
            // and reaches the caller.
            File.AppendAllText(instance.config.debugFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        /// <summary>
        /// Ends the break showing: closes it, plays its end sound, restarts the work countdown and
        /// saves. A second call for the same break does nothing.
        /// </summary>
        public void OnBreakEnd()
        {
            if (!this.inBreak)
            {
                return;
            }

            // Cleared first, because breakDialog.Close below leads to OnBreakDialogClosed, which
            // calls this method again; that nested call then stops at the guard.
            this.inBreak = false;
            Log("Break end");
            if (this.fullscreenForm != null)
            {
                this.fullscreenForm.onBreakEnd();
                // Dropping the reference makes later ticks and ShowStatus treat the program as out
                // of the fullscreen break.
                this.fullscreenForm = null;
                if (this.keyboardProc != null)
                {
                    // Only a forcible break installed the hook and hid the Start menu, so only
                    // then are both undone. keyboardProc is cleared after unhooking, so the
                    // delegate lives as long as the hook.
                    FullscreenForm.UnhookWindowsHookEx(FullscreenForm.intLLKey);
                    FullscreenForm.ShowStartMenu();
                    this.keyboardProc = null;
                }
            }

            if (this.breakDialog != null)
            {
                // Closing runs OnBreakDialogClosed, which nulls breakDialog and returns here with
                // inBreak already false.
                this.breakDialog.Close();
            }

            // currentBreak still holds the break that just ended, so its end sound and volume
            // match its start.
            PlaySound(this.currentBreak.breakEndSound, this.currentBreak.volume);
            this.RestartWorkCountdown();
            this.config.Save();
            this.ShowStatus();
        }

        internal void timer1_Tick(object sender, EventArgs e)
        {
            if (this.inBreak)
            {
                // Decremented before the test: a 20-second break shows 19 on the first tick and
                // ends on the twentieth.
                this.breakSecondsLeft--;
                if (this.breakSecondsLeft <= 0)
                {
                    this.OnBreakEnd();
                }
                else if (this.fullscreenForm != null)
                {
                    this.fullscreenForm.OnTimer(this.breakSecondsLeft);
                }
                else
                {
                    // Reached only for a dialog break whose dialog is still open, because closing
                    // that dialog ends the break.
                    this.breakDialog.ShowTimeLeft(this.breakSecondsLeft);
                }
            }
            else if (this.config.enabled)
            {
                // Lowered only while enabled. Switching off from the tray freezes the value, and
                // switching on resumes from it.
                this.config.lastBreak_secondsLeft--;
                // Chosen anew on each tick, so the notification uses the settings of the break
                // that will start. The counter changes only in StartBreak.
                BreakConfig nextBreak = this.IsLongBreakNext() ? this.config.longBreakConfig : this.config.breakConfig;
                // With notificationTime 30, this fires on the tick where the countdown first falls
                // to 30 or below. A notificationTime of at least workTime*60 fires on the first
                // tick.
                if (!this.notified && nextBreak.notifyAboutTheBreak && this.config.lastBreak_secondsLeft <= nextBreak.notificationTime)
                {
                    this.Notify(nextBreak);
                }

                if (this.notificationDialog != null)
                {
                    // Keeps an open notification dialog in step with the work countdown until it
                    // is closed or the break starts.
                    this.notificationDialog.ShowTimeLeft(this.config.lastBreak_secondsLeft);
                }

                if (this.config.lastBreak_secondsLeft <= 0)
                {
                    this.StartBreak();
                }
            }

            // Runs on every tick, so the label and the tray text advance in both states.
            this.ShowStatus();
        }

        private static void PlaySound(BreakSound sound, int volume)
        {
            if (sound.enabled)
            {
                // Maps volume 0..1000 to 0..1; 250 gives 0.25.
                Sound.Play(sound.path, volume / 1000f);
            }
        }

        private void RestartWorkCountdown()
        {
            // workTime is in minutes, so 25 gives 1500 seconds. The cast drops any fraction of a
            // second.
            this.config.lastBreak_secondsLeft = (int)(this.config.workTime * 60);
            this.notified = false;
        }

        /// <summary>
        /// A long break comes once longBreakFreq short breaks have passed since the last long one.
        /// </summary>
        private bool IsLongBreakNext()
        {
            // With longBreakFreq 3, three short breaks raise the counter to 3, so the fourth break
            // is long and StartBreak resets the counter to 0.
            return this.config.longBreakEnabled && this.config.lastBreak_shortBreaksCounter >= this.config.longBreakFreq;
        }

        private void Notify(BreakConfig nextBreak)
        {
            // Set before anything is shown, so no later tick notifies again.
            this.notified = true;
            PlaySound(nextBreak.breakNotificationSound, nextBreak.volume);
            if (nextBreak.notificationType == NotificationTypes.Baloon)
            {
                this.notifyIcon1.ShowBalloonTip(5000, this.Text, UserMessages.Form1_break_soon, ToolTipIcon.Info);
            }
            else
            {
                // Kept in a field so that ticks update it and StartBreak can close it. Its close
                // callback clears the field.
                this.notificationDialog = new AlertDialog(this.config, UserMessages.Form1_break_soon, "OK", this.OnNotificationDialogClosed);
                this.notificationDialog.ShowTimeLeft(this.config.lastBreak_secondsLeft);
                this.notificationDialog.Show();
            }
        }

        private void OnNotificationDialogClosed()
        {
            // Stops the ticks from updating a closed dialog and stops StartBreak from closing it
            // again.
            this.notificationDialog = null;
        }

        /// <summary>
        /// Closing the break dialog, by its button or by OnBreakEnd, ends the break.
        /// </summary>
        private void OnBreakDialogClosed()
        {
            this.breakDialog = null;
            this.OnBreakEnd();
        }

        private void StartBreak()
        {
            // Decided once and kept in currentBreak, because the counter changes below and
            // IsLongBreakNext would then give a different answer.
            bool longBreak = this.IsLongBreakNext();
            this.currentBreak = longBreak ? this.config.longBreakConfig : this.config.breakConfig;
            this.breakSecondsLeft = (int)(longBreak ? this.config.longBreakTime : this.config.breakTime);
            // Counted before anything is shown, so a break cut short still counts.
            this.config.lastBreak_shortBreaksCounter = longBreak ? 0 : this.config.lastBreak_shortBreaksCounter + 1;
            // Set before the break appears, so a dialog closed at once still gets through
            // OnBreakEnd's guard.
            this.inBreak = true;
            if (this.notificationDialog != null)
            {
                // Its callback nulls notificationDialog, so work ticks no longer touch it.
                this.notificationDialog.Close();
            }

            Log(longBreak ? "Long break start" : "Break start");
            PlaySound(this.currentBreak.breakStartSound, this.currentBreak.volume);

            if (this.currentBreak.breakType == BreakTypes.BreakDialog)
            {
                this.breakDialog = new AlertDialog(this.config, UserMessages.Form1_time_for_a_break, UserMessages.Form1_end_break, this.OnBreakDialogClosed);
                this.breakDialog.ShowTimeLeft(this.breakSecondsLeft);
                this.breakDialog.Show();
                // Returning here leaves fullscreenForm null, which is how the timer and OnBreakEnd
                // tell a dialog break from a fullscreen one.
                return;
            }

            this.fullscreenForm = new FullscreenForm(this, this.breakSecondsLeft);
            // Set for every fullscreen break type, not only BlankScreen.
            this.fullscreenForm.color = this.currentBreak.blankScreenColor;
            if (this.currentBreak.breakType == BreakTypes.Image)
            {
                // The second argument is 0 for a single image. A slideshow passes slideshowSpeed
                // in whole seconds, so 2.5 becomes 2.
                this.fullscreenForm.SetImage(this.currentBreak.imagePath, 0);
            }
            else if (this.currentBreak.breakType == BreakTypes.Slideshow)
            {
                this.fullscreenForm.SetImage(this.currentBreak.slideshowDirectory, (int)this.currentBreak.slideshowSpeed);
            }

            this.fullscreenForm.password = this.config.password;
            this.fullscreenForm.forcibleMode = this.config.forcibleMode;
            this.fullscreenForm.disableTaskManager = this.config.disableTaskManager;
            this.fullscreenForm.disableCancelButton = !this.config.enableCancelButton;
            if (this.config.forcibleMode)
            {
                this.keyboardProc = this.fullscreenForm.LowLevelKeyboardProc;
                // The handle goes into the static FullscreenForm.intLLKey, which OnBreakEnd passes
                // to UnhookWindowsHookEx.
                FullscreenForm.intLLKey = FullscreenForm.SetWindowsHookEx(
                    FullscreenForm.WH_KEYBOARD_LL, this.keyboardProc, (int)Marshal.GetHINSTANCE(typeof(Form1).Module).ToInt64(), 0);
                this.fullscreenForm.KillStartMenu();
            }

            this.fullscreenForm.Show();
            // Paints the starting count right away, before the first tick lowers it.
            this.fullscreenForm.OnTimer(this.breakSecondsLeft);
        }

        private void ShowStatus()
        {
            string status;
            if (this.inBreak)
            {
                // Passes minutes and seconds separately: 95 seconds gives 1 and 35.
                status = string.Format(UserMessages.Form1_break_left, this.breakSecondsLeft / 60, this.breakSecondsLeft % 60);
            }
            else if (this.config.enabled)
            {
                int secondsLeft = this.config.lastBreak_secondsLeft;
                status = string.Format(UserMessages.Form1_next_break_in, secondsLeft / 60, secondsLeft % 60);
            }
            else
            {
                status = UserMessages.Form1_counting_off;
            }

            this.statusLabel.Text = status;
            // The tray icon's text repeats the status.
            this.notifyIcon1.Text = status;
        }

        private void ShowConfig()
        {
            this.showingConfig = true;
            this.workTime.Value = this.config.workTime;
            // A config value outside a control's Minimum..Maximum range (1..1440 for workTime,
            // 1..86400 for breakTime) makes the Value setter throw.
            this.breakTime.Value = this.config.breakTime;
            this.longBreakEnabled.Checked = this.config.longBreakEnabled;
            this.longBreakFreq.Value = this.config.longBreakFreq;
            this.longBreakTime.Value = this.config.longBreakTime;
            // Cleared only after the last control, because each assignment can raise ValueChanged
            // or CheckedChanged.
            this.showingConfig = false;
            this.ShowProfiles();
        }

        private void ShowProfiles()
        {
            string text = this.profileComboBox.Text;
            this.profileComboBox.Items.Clear();
            this.profileComboBox.Items.AddRange(this.config.GetProfilesNames().ToArray());
            // Restores the name that was typed or chosen after the list is rebuilt.
            this.profileComboBox.Text = text;
        }

        private void settings_ValueChanged(object sender, EventArgs e)
        {
            if (this.showingConfig)
            {
                return;
            }

            // Compared before the copy below, because after it the two values always match.
            bool workTimeChanged = this.config.workTime != this.workTime.Value;
            this.config.workTime = this.workTime.Value;
            this.config.breakTime = this.breakTime.Value;
            this.config.longBreakEnabled = this.longBreakEnabled.Checked;
            this.config.longBreakFreq = this.longBreakFreq.Value;
            this.config.longBreakTime = this.longBreakTime.Value;
            // A new work time counts from now.
            if (workTimeChanged && !this.inBreak)
            {
                // During a break no restart happens here; OnBreakEnd's restart later uses the new
                // value.
                this.RestartWorkCountdown();
            }

            // Each change is saved at once, including each step of a spin button.
            this.config.Save();
            this.ShowStatus();
        }

        /// <summary>
        /// Shows BreakConfigForm for one break's settings; gives what it holds on OK, else null.
        /// </summary>
        private BreakConfig? EditBreakConfig(string title, BreakConfig breakConfig, BreakConfig? copyFromOption)
        {
            // BreakConfig is a struct, so the form edits a copy. config changes only when the
            // caller assigns the result. The form is disposed after GetBreakConfig has read it.
            using (var breakConfigForm = new BreakConfigForm(title, breakConfig, this.config.forcibleMode, copyFromOption))
            {
                if (breakConfigForm.ShowDialog(this) == DialogResult.OK)
                {
                    return breakConfigForm.GetBreakConfig();
                }
            }

            return null;
        }

        private void breakSettingsButton_Click(object sender, EventArgs e)
        {
            BreakConfig? breakConfig = this.EditBreakConfig(this.breakSettingsButton.Text, this.config.breakConfig, null);
            if (breakConfig.HasValue)
            {
                this.config.breakConfig = breakConfig.Value;
                this.config.Save();
            }
        }

        private void longBreakSettingsButton_Click(object sender, EventArgs e)
        {
            // The short break's settings are offered as copyFromOption; the short-break editor
            // gets none.
            BreakConfig? breakConfig = this.EditBreakConfig(this.longBreakSettingsButton.Text, this.config.longBreakConfig, this.config.breakConfig);
            if (breakConfig.HasValue)
            {
                this.config.longBreakConfig = breakConfig.Value;
                this.config.Save();
            }
        }

        /// <summary>
        /// The profile name typed or chosen; null when it is empty, or when XMLConfig cannot store
        /// it as an element name (a leading digit is allowed), which is told to the user.
        /// </summary>
        private string GetProfileName()
        {
            string name = this.profileComboBox.Text.Trim();
            if (name.Length == 0)
            {
                return null;
            }

            try
            {
                // A leading digit is tested as if an underscore came first: "2screens" is tested
                // as "_2screens" and passes, while "my profile" fails on the space.
                XmlConvert.VerifyNCName(name[0] >= '0' && name[0] <= '9' ? "_" + name : name);
                return name;
            }
            catch (XmlException)
            {
                MessageBox.Show(this, string.Format(UserMessages.Form1_bad_profile_name, name), this.Text);
                return null;
            }
        }

        private void loadProfileButton_Click(object sender, EventArgs e)
        {
            string name = this.GetProfileName();
            // The controls are refreshed and config saved only when LoadProfile returns true.
            if (name != null && this.config.LoadProfile(name))
            {
                // ShowConfig suppresses settings_ValueChanged, so a loaded work time does not
                // restart the countdown and takes effect at the next restart.
                this.ShowConfig();
                this.config.Save();
            }
        }

        private void saveProfileButton_Click(object sender, EventArgs e)
        {
            string name = this.GetProfileName();
            if (name != null)
            {
                this.config.SaveProfile(name);
                this.config.Save();
                // Rebuilt so a newly saved name appears in the drop-down.
                this.ShowProfiles();
            }
        }

        private void deleteProfileButton_Click(object sender, EventArgs e)
        {
            string name = this.GetProfileName();
            if (name != null)
            {
                this.config.DeleteProfile(name);
                this.config.Save();
                this.ShowProfiles();
            }
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Enable is the only TrayActions value, so this branch runs on every double-click.
            if (this.config.trayDblClickAction == TrayActions.Enable)
            {
                this.config.enabled = !this.config.enabled;
                this.config.Save();
                this.ShowStatus();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Ticks begin only once the window loads, not during construction.
            this.timer1.Start();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized window's own location is off the screen.
            Point location = this.WindowState == FormWindowState.Normal ? this.Location : this.RestoreBounds.Location;
            // Stores the normal-state position, which the constructor uses to place the window
            // next time.
            this.config.left = location.X;
            this.config.top = location.Y;
            this.config.Save();
            // Hidden on closing so the icon leaves the tray with the program.
            this.notifyIcon1.Visible = false;
        }
    }
}
