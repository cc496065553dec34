/*
 * Shows a borderless, topmost break screen across the primary monitor, and a FullscreenForm2 on
 * each other monitor, until the break ends. The caller sets the public fields and calls SetImage
 * before showing the form, because Load reads them. Load then fades the form in on a thread-pool
 * timer, picks a picture and may write the DisableTaskMgr policy value. The caller drives the
 * countdown through OnTimer, which redraws the time, progress bar and slideshow. In forcible or
 * no-cancel mode, closing is blocked until onBreakEnd sets canBeClosed, normally after a password
 * check or a cancel click that ends the break through the owning Form1.
 */
namespace EyesRelax
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class FullscreenForm : Form
    {
        /// <summary>
        /// Signature for a low-level keyboard hook callback, matching LowLevelKeyboardProc below.
        /// </summary>
        public delegate int LowLevelKeyboardProcDelegate(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        /// <summary>
        /// Layout of the data the system passes to a low-level keyboard hook; field order and sizes
        /// must match the native structure.
        /// </summary>
        public struct KBDLLHOOKSTRUCT
        {
            public int vkCode;

            public int scanCode;

            public int flags;

            public int time;

            public int dwExtraInfo;
        };

        /// <summary>
        /// When true, Load writes the DisableTaskMgr policy value, and FormClosing deletes it
        /// again.
        /// </summary>
        public bool disableTaskManager;

        public const int WH_KEYBOARD_LL = 13;

        /// <summary>
        /// Together with disableCancelButton, this decides whether closing needs canBeClosed and
        /// whether cancel asks for the password.
        /// </summary>
        public bool forcibleMode;

        /// <summary>
        /// Cancel password; an empty value means no password dialog is offered.
        /// </summary>
        public string password = string.Empty;

        /// <summary>
        /// True from Load until closing; while false, OnTimer does nothing.
        /// </summary>
        private bool active;

        /// <summary>
        /// Load sets this to false, and only onBreakEnd sets it back to true, so a close in
        /// forcible or no-cancel mode is refused until the break really ends.
        /// </summary>
        private bool canBeClosed = true;

        /// <summary>
        /// Background colour for this form and every extra-monitor dialog; it must be set before
        /// Load runs.
        /// </summary>
        public Color color;

        public bool disableCancelButton;

        /// <summary>
        /// One dialog per non-primary screen, or null when only one screen exists.
        /// </summary>
        private FullscreenForm2[] additionalDialogs = null;

        /// <summary>
        /// Fade-in timer; it is disposed once opacity reaches 1.0 or when the form closes.
        /// </summary>
        private System.Threading.Timer timer;

        /// <summary>
        /// Full break length in seconds, used as the 100% base of the progress bar.
        /// </summary>
        private int breakTime;

        private Form1 erForm;

        /// <summary>
        /// Seconds counted toward the next slideshow image.
        /// </summary>
        private int slideshowTimer;

        private int slideshowLastSecondsLeft;

        /// <summary>
        /// Last primary-screen width, so OnTimer can notice a resolution change.
        /// </summary>
        private int sizeX;

        private int sizeY;

        /// <summary>
        /// Environment.TickCount at Load; fade progress is measured from it.
        /// </summary>
        private int startTicks;

        private const int SW_HIDE = 0;

        private const int SW_SHOW = 1;

        /// <summary>
        /// Either a folder to pick random images from or a single image file; time is the slideshow
        /// interval in seconds, and 0 or less turns the slideshow off.
        /// </summary>
        private string path = string.Empty;

        private int time;

        private Random rnd = new Random();

        public static int intLLKey;

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(int hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [
            System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SetWindowsHookExA", ExactSpelling = true,
                CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int SetWindowsHookEx(int idHook, LowLevelKeyboardProcDelegate lpfn, int hMod, int dwThreadId);

        [
            System.Runtime.InteropServices.DllImport("user32", EntryPoint = "UnhookWindowsHookEx", ExactSpelling = true,
                CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int UnhookWindowsHookEx(int hHook);

        [
            System.Runtime.InteropServices.DllImport("user32", EntryPoint = "CallNextHookEx", ExactSpelling = true,
                CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int CallNextHookEx(int hHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        private List<FileInfo> imgFiles;

        public FullscreenForm(Form1 erForm, int breakTime)
        {
            this.InitializeComponent();
            this.erForm = erForm;
            this.breakTime = breakTime;
        }

        /// <summary>
        /// Swallows a keystroke by returning 1 without passing it on when it is one of the four key
        /// down/up message types and matches one of the listed virtual-key codes, some of them only
        /// with a given flags value. Every other event goes on through CallNextHookEx.
        /// </summary>
        public int LowLevelKeyboardProc(int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam)
        {
            bool fEatKeystroke = false;

            switch (wParam)
            {
                case 256:
                case 257:
                case 260:
                case 261:
                    fEatKeystroke = ((lParam.vkCode == 9) && lParam.flags == 32) || ((lParam.vkCode == 27) && lParam.flags == 32) || ((lParam.vkCode == 27) && lParam.flags == 0) || ((lParam.vkCode == 91) && lParam.flags == 1) || ((lParam.vkCode == 92) && lParam.flags == 1) || ((lParam.vkCode == 73) && lParam.flags == 0) || lParam.vkCode == 115;
                    break;
                default:
                    break;
            }

            if (fEatKeystroke)
            {
                return 1;
            }

            return CallNextHookEx(0, nCode, wParam, ref lParam);
        }

        /// <summary>
        /// Hides the window of class Shell_TrayWnd; ShowStartMenu shows it again.
        /// </summary>
        public void KillStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", string.Empty);
            ShowWindow(hwnd, SW_HIDE);
        }

        public void DisableTaskManager()
        {
            try
            {
                // CreateSubKey opens the key, or creates it if it is missing, for writing. The
                // value is stored as the string "1", and any error is only reported in a message
                // box.
                RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Policies\System");
                if (registryKey != null)
                {
                    registryKey.SetValue("DisableTaskMgr", "1");
                    registryKey.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        public static void ShowStartMenu()
        {
            int hwnd = FindWindow("Shell_TrayWnd", string.Empty);
            ShowWindow(hwnd, SW_SHOW);
        }

        /// <summary>
        /// Deletes only the DisableTaskMgr value from the current user's Policies\System subkey;
        /// every other value stored there stays.
        /// </summary>
        public static void EnableTaskManager()
        {
            try
            {
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System", true);
                if (registryKey != null)
                {
                    // The false argument means a value that is already gone causes no exception.
                    registryKey.DeleteValue("DisableTaskMgr", false);
                    registryKey.Close();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Starts at opacity 0 and covers the primary screen's bounds before the fade timer begins,
        /// so the form never flashes at full opacity.
        /// </summary>
        private void FullscreenForm_Load(object sender, EventArgs e)
        {
            this.Opacity = 0;
            this.FormBorderStyle = FormBorderStyle.None;

            this.sizeX = Screen.PrimaryScreen.Bounds.Width;
            this.sizeY = Screen.PrimaryScreen.Bounds.Height;
            this.Size = new Size(this.sizeX, this.sizeY);
            this.Left = Screen.PrimaryScreen.Bounds.Left;
            this.Top = Screen.PrimaryScreen.Bounds.Top;

            this.canBeClosed = false;
            this.active = true;

            this.progressBar1.Value = 100;
            var timerCallback = new TimerCallback(ProcessOpacityTimerEvent);

            this.startTicks = Environment.TickCount;
            // The first tick comes after 100 ms and then every 100 ms; the form itself is passed
            // as the timer state.
            this.timer = new System.Threading.Timer(timerCallback, this, 100, 100);

            this.TopMost = true;
            this.BackColor = this.color;

            if (Screen.AllScreens.Length > 1)
            {
                // The array holds one slot fewer than the screen count, on the assumption that
                // exactly one screen is primary; p fills it only with the non-primary screens, in
                // order.
                this.additionalDialogs = new FullscreenForm2[Screen.AllScreens.Length-1];
                
                for (int i = 0, p = 0; i < Screen.AllScreens.Length; i++)
                {
                    if (!Screen.AllScreens[i].Primary)
                    {
                        this.additionalDialogs[p] = new FullscreenForm2();
                        this.additionalDialogs[p].color = this.color;
                        this.additionalDialogs[p].bounds = Screen.AllScreens[i].Bounds;
                        this.additionalDialogs[p].Show(this.Parent);
                        p++;
                    }
                }
            }

            // Clearing the cached file list makes ChangeImage scan the folder again for this
            // break.
            this.imgFiles = null;
            this.slideshowTimer = 0;
            this.slideshowLastSecondsLeft = 0;
            this.ChangeImage();
            // The button stays enabled unless cancelling is disabled and no password exists; with
            // a password, clicking it opens the password dialog instead.
            this.button1.Enabled = !this.disableCancelButton || !string.IsNullOrEmpty(password);
            if (this.disableTaskManager)
            {
                this.DisableTaskManager();
            }
        }

        /// <summary>
        /// When path is a folder, picks a random file whose extension, ignoring case, is jpg, jpeg,
        /// bmp, png or gif; the list is built once and reused. Any other path is tried as a file,
        /// and an empty folder gives an empty path, which hides the picture.
        /// </summary>
        private void ChangeImage()
        {
            string newPath = string.Empty;

            if (Directory.Exists(this.path))
            {
                if (this.imgFiles == null)
                {
                    var folder = new DirectoryInfo(this.path);
                    var list = new List<FileInfo>();
                    list.AddRange(folder.GetFiles());
                    this.imgFiles = list.FindAll(delegate(FileInfo f) { return f.Extension.ToLower() == ".jpg" || f.Extension.ToLower() == ".bmp" || f.Extension.ToLower() == ".png" || f.Extension.ToLower() == ".jpeg" || f.Extension.ToLower() == ".gif"; });
                }
                if (this.imgFiles != null && this.imgFiles.Count > 0)
                {
                    int index = this.rnd.Next(this.imgFiles.Count);
                    newPath = System.IO.Path.Combine(this.path, this.imgFiles[index].Name);
                }
            }
            else
            {
                newPath = this.path;   
            }

            this.ShowImage(newPath);
        }

        /// <summary>
        /// A missing or unreadable file gives a null image, and the picture box is then hidden. The
        /// old image is disposed only after it has been replaced, so the box never shows a disposed
        /// image.
        /// </summary>
        public void ShowImage(string path)
        {
            Image image = null;
            if (File.Exists(path))
            {
                try
                {
                    image = Image.FromFile(path);
                }
                catch (Exception)
                {
                }
            }

            var oldImage = this.pictureBox1.Image;
            this.pictureBox1.Image = image;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            this.pictureBox1.Visible = this.pictureBox1.Image != null;

            if (this.additionalDialogs != null)
            {
                for (int p = 0; p < this.additionalDialogs.Length; p++)
                {
                    // Every extra-monitor dialog gets this same Image instance, not its own copy.
                    this.additionalDialogs[p].ShowImage(this.pictureBox1.Image);        
                }
            }
        }

        /// <summary>
        /// Call this before the form loads; Load uses path for the first image.
        /// </summary>
        public void SetImage(string newPath, int newTime)
        {
            this.path = newPath;
            this.time = newTime;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it marshals the opacity change onto the UI thread with
        /// Invoke. Exceptions, for example when the form has already been disposed, are swallowed.
        /// </summary>
        private static void ProcessOpacityTimerEvent(object obj)
        {
            if (obj is FullscreenForm)
            {
                var erData = (FullscreenForm)obj;
                try
                {
                    erData.Invoke(new NotifyDelegate(erData.OnOpacityTimer));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Opacity rises linearly over 2000 ms; after 1000 ms it is 0.5, and at 2000 ms or later it
        /// is 1.0. At that point the timer is disposed, which stops further fade ticks.
        /// </summary>
        public void OnOpacityTimer()
        {
            double newOpacity = (Environment.TickCount - this.startTicks)/2000.0;
            if (newOpacity > 1.0)
            {
                newOpacity = 1.0;                
            }

            this.Opacity = newOpacity;
            if (this.additionalDialogs != null)
            {
                for (int p = 0; p < this.additionalDialogs.Length; p++)
                {
                    this.additionalDialogs[p].Opacity = newOpacity;
                }
            }
            
            if (newOpacity >= 1.0 && this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }
        }

        /// <summary>
        /// On every tick while the break is active, this brings the visible cancel-password dialog
        /// to the front if there is one, otherwise the form itself. It also redraws the countdown
        /// and follows a change of the primary screen's width.
        /// </summary>
        public void OnTimer(int secLeft)
        {
            if (this.active)
            {
                var passwordDialog = PasswordDialog.GetInstance("fullscreen_cancel_break");
                if (passwordDialog != null && passwordDialog.Visible)
                {
                    SetForegroundWindow(passwordDialog.Handle);
                }
                else
                {
                    SetForegroundWindow(this.Handle);
                }

                this.ShowTimeLeft(secLeft);

                if (this.sizeX != Screen.PrimaryScreen.Bounds.Width)
                {
                    this.sizeX = Screen.PrimaryScreen.Bounds.Width;
                    this.sizeY = Screen.PrimaryScreen.Bounds.Height;
                    this.Size = new Size(this.sizeX, this.sizeY);
                }
            }
        }

        private void OnPasswordOk()
        {
            Form1.Log("Fullscreen form - OnPasswordOk");
            // BeginInvoke queues OnBreakEnd on the owner without waiting for it to run.
            this.erForm.BeginInvoke(new NotifyDelegate(this.erForm.OnBreakEnd));
        }

        /// <summary>
        /// In forcible or no-cancel mode with a password, shows the password dialog near the
        /// bottom-right corner, 16 px from the right edge and 64 px from the bottom. Without a
        /// password, no-cancel mode ignores the click, while forcible mode alone falls through and
        /// ends the break right away.
        /// </summary>
        private void onCancelClick(object sender, EventArgs e)
        {
            Form1.Log("Fullscreen form - onCancelClick");
            if (this.forcibleMode || this.disableCancelButton)
            {
                if (this.password.Length > 0)
                {
                    PasswordDialog passwordDialog = PasswordDialog.CreatePasswordDialog("fullscreen_cancel_break");
                    if (passwordDialog != null)
                    {
                        passwordDialog.Init(this.password, UserMessages.FullscreenForm_enter_password_to_cancel, OnPasswordOk);
                        passwordDialog.silentMode = true;                        
                        passwordDialog.TopMost = true;
                        passwordDialog.posLeft = Screen.PrimaryScreen.Bounds.Width - 16 - passwordDialog.Width;
                        passwordDialog.posTop = Screen.PrimaryScreen.Bounds.Height - 64 - passwordDialog.Height;
                        passwordDialog.Show(this);
                    }

                    return;
                }

                if (this.disableCancelButton)
                {
                    return;
                }
            }

            this.OnPasswordOk();
        }

        /// <summary>
        /// In forcible or no-cancel mode, any close is cancelled until canBeClosed is true. Once
        /// closing goes ahead, the Task Manager policy is restored, the form is deactivated and its
        /// image is released.
        /// </summary>
        private void FullscreenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.forcibleMode || this.disableCancelButton)
            {
                if (!this.canBeClosed)
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (this.disableTaskManager)
            {
                EnableTaskManager();
            }

            this.active = false;
            this.TopMost = false;
            if (PasswordDialog.GetInstance("fullscreen_cancel_break") != null)
            {
                PasswordDialog.GetInstance("fullscreen_cancel_break").Close();
            }

            if (this.pictureBox1.Image != null)
            {
                this.pictureBox1.Image.Dispose();
                this.pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// The fade timer may still be running if the form closes within two seconds, so it is
        /// disposed here. The extra dialogs are ended and dropped.
        /// </summary>
        private void FullscreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Opacity = 0;
            this.active = false;
            this.TopMost = false;
            if (this.timer != null)
            {
                this.timer.Dispose();
                this.timer = null;
            }

            if (this.additionalDialogs != null)
            {
                for (int p = 0; p < this.additionalDialogs.Length; p++)
                {
                    this.additionalDialogs[p].BreakEnd();
                }

                this.additionalDialogs = null;
            }

            if (PasswordDialog.GetInstance("fullscreen_cancel_break") != null)
            {
                PasswordDialog.GetInstance("fullscreen_cancel_break").Close();
            }

            if (this.pictureBox1.Image != null)
            {
                this.pictureBox1.Image.Dispose();
                this.pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// canBeClosed must be set before Close, or FormClosing would cancel it in the restricted
        /// modes.
        /// </summary>
        public void onBreakEnd()
        {
            this.canBeClosed = true;
            this.Close();
        }

        private void ShowTimeLeft(int secondsLeft)
        {
            // For example, 125 seconds becomes "02:05".
            int minutes = secondsLeft/60;
            int seconds = secondsLeft%60;
            this.timeLeftBox.Text = string.Format("{0:d2}:{1:d2}", minutes, seconds);

            if (this.time > 0)
            {
                // A slideshowLastSecondsLeft of zero means no previous tick; elapsed seconds are
                // summed from the drop between calls, and any excess over time carries into the
                // next interval.
                if (this.slideshowLastSecondsLeft == 0)
                {
                    this.slideshowLastSecondsLeft = secondsLeft;
                    this.slideshowTimer = 0;
                }
                else
                {
                    this.slideshowTimer += this.slideshowLastSecondsLeft - secondsLeft;
                    this.slideshowLastSecondsLeft = secondsLeft;
                    if (this.slideshowTimer >= this.time)
                    {
                        this.slideshowTimer -= this.time;
                        this.ChangeImage();
                    }
                }
            }

            // Percentage of the break still left; for example, 150 of 300 seconds gives 50. A zero
            // breakTime would throw here.
            this.progressBar1.Value = secondsLeft*100/this.breakTime;
        }
    }
}
