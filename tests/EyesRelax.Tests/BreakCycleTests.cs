/*
 * Runs whole break cycles on Form1 by stepping its timer with Ui.Tick and inspecting the forms
 * that open. The tests cover the countdown to a full-screen break and back, the long-break
 * rotation, notifications, resuming a saved countdown, the forcible password, the cancel button,
 * the Task Manager policy, sound commands, and switching counting off and on from the tray. Each
 * test starts without a settings file, edits form1.config directly and then drives time, so a
 * countdown of n seconds reaches its break after n ticks. Breaks end through the forms' buttons or
 * by a call to OnBreakEnd.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace EyesRelax.Tests
{
    public class BreakCycleTests
    {
        public BreakCycleTests()
        {
            // A new instance per test deletes the file, so every test starts from defaults and
            // settings saved by one test do not reach another.
            File.Delete(Ui.SettingsFile);
        }

        static void SetBreakType(Form1 form1, BreakTypes breakType)
        {
            // The break settings are read, changed and assigned back to the config; Navy gives the
            // blank screen a color the first test can check.
            BreakConfig breakConfig = form1.config.breakConfig;
            breakConfig.breakType = breakType;
            breakConfig.blankScreenColor = Color.Navy;
            form1.config.breakConfig = breakConfig;
        }

        static FullscreenForm StartFullScreenBreak(Form1 form1)
        {
            SetBreakType(form1, BreakTypes.BlankScreen);
            // With one second left, the next tick starts the break; callers set the break's
            // conditions before calling.
            form1.config.lastBreak_secondsLeft = 1;
            Ui.Tick(form1, 1);
            return Ui.Open<FullscreenForm>();
        }

        static int OpenAlertDialogs()
        {
            // Counts only the visible alert dialogs among the open forms.
            return Application.OpenForms.OfType<AlertDialog>().Count(f => f.Visible);
        }

        [Fact]
        public void WorkCountdownStartsAFullScreenBreakThatEndsByItself()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    SetBreakType(form1, BreakTypes.BlankScreen);
                    form1.config.breakTime = 3;
                    form1.config.lastBreak_secondsLeft = 2;
                    // 2 to 1 seconds left: still working, so no break yet.
                    Ui.Tick(form1, 1);
                    Assert.Null(Ui.Open<FullscreenForm>());

                    // 1 to 0: the break opens with the configured color and the full breakTime of
                    // 3 seconds.
                    Ui.Tick(form1, 1);
                    FullscreenForm fullscreenForm = Ui.Open<FullscreenForm>();
                    Assert.NotNull(fullscreenForm);
                    Assert.Equal(Color.Navy, fullscreenForm.BackColor);
                    Assert.Equal("00:03", Ui.Get<TextBox>(fullscreenForm, "timeLeftBox").Text);
                    // Two ticks take the break from 3 to 1 second left.
                    Ui.Tick(form1, 2);
                    Assert.Equal("00:01", Ui.Get<TextBox>(fullscreenForm, "timeLeftBox").Text);

                    // The last tick ends the break: the form closes and the countdown restarts at
                    // 13 * 60 = 780 seconds, which is also written to the settings file.
                    Ui.Tick(form1, 1);
                    Assert.Null(Ui.Open<FullscreenForm>());
                    Assert.Equal(13 * 60, form1.config.lastBreak_secondsLeft);
                    Assert.Contains("<lastBreak_secondsLeft>780</lastBreak_secondsLeft>", File.ReadAllText(Ui.SettingsFile));
                }
            });
        }

        [Fact]
        public void LongBreakComesAfterLongBreakFreqShortBreaks()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    form1.config.longBreakEnabled = true;
                    // With longBreakFreq 2, two short breaks come first; each opens one alert
                    // dialog for the default break type, and button1 closes it.
                    form1.config.longBreakFreq = 2;
                    form1.config.longBreakTime = 9;
                    for (int i = 0; i < 2; i++)
                    {
                        form1.config.lastBreak_secondsLeft = 1;
                        Ui.Tick(form1, 1);
                        Assert.Equal(1, OpenAlertDialogs());
                        Ui.Click(Ui.Open<AlertDialog>(), "button1");
                        Assert.Equal(0, OpenAlertDialogs());
                    }

                    // The long break shows a blank screen unless its settings say otherwise.
                    form1.config.lastBreak_secondsLeft = 1;
                    // The third break is the long one: it lasts longBreakTime, shown as 00:09, and
                    // the short-break counter goes back to 0.
                    Ui.Tick(form1, 1);
                    FullscreenForm fullscreenForm = Ui.Open<FullscreenForm>();
                    Assert.NotNull(fullscreenForm);
                    Assert.Equal("00:09", Ui.Get<TextBox>(fullscreenForm, "timeLeftBox").Text);
                    Assert.Equal(0, form1.config.lastBreak_shortBreaksCounter);
                }
            });
        }

        [Fact]
        public void NotificationComesByItsType()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    BreakConfig breakConfig = form1.config.breakConfig;
                    breakConfig.notificationType = NotificationTypes.NotificationDialog;
                    breakConfig.notificationTime = 3;
                    form1.config.breakConfig = breakConfig;
                    // notificationTime 3 against 5 seconds left: after one tick 4 are left and no
                    // notification shows; after the second tick 3 are left and the notification
                    // dialog opens.
                    form1.config.lastBreak_secondsLeft = 5;
                    Ui.Tick(form1, 1);
                    Assert.Equal(0, OpenAlertDialogs());
                    Ui.Tick(form1, 1);
                    Assert.Equal(1, OpenAlertDialogs());
                    // The break's own dialog replaces the notification.
                    Ui.Tick(form1, 3);
                    Assert.Equal(1, OpenAlertDialogs());
                    form1.OnBreakEnd();

                    breakConfig.notificationType = NotificationTypes.Baloon;
                    form1.config.breakConfig = breakConfig;
                    form1.config.lastBreak_secondsLeft = 3;
                    // 3 to 2 seconds is inside notificationTime, yet a balloon opens no alert
                    // dialog.
                    Ui.Tick(form1, 1);
                    Assert.Equal(0, OpenAlertDialogs());
                }
            });
        }

        [Fact]
        public void StartResumesARecentCountdownAndRestartsAStaleOne()
        {
            Ui.Run(() =>
            {
                var config = new EyesRelaxConfig();
                config.Init(null);
                config.Load();
                // A countdown saved just now is taken over as it stands by a new Form1.
                config.lastBreak_secondsLeft = 100;
                config.Save();
                using (var form1 = new Form1())
                {
                    Assert.Equal(100, form1.config.lastBreak_secondsLeft);
                }

                var xmlConfig = new XMLConfig(Ui.SettingsFile);
                // Moving lastBreak_dateTime two minutes back makes the saved countdown stale, so
                // the next Form1 starts over at 780 seconds.
                xmlConfig.PutSetting("lastBreak_dateTime", DateTime.Now.AddMinutes(-2));
                xmlConfig.Save();
                using (var form1 = new Form1())
                {
                    Assert.Equal(13 * 60, form1.config.lastBreak_secondsLeft);
                }
            });
        }

        [Fact]
        public void ForcibleBreakEndsOnlyWithTheRightPassword()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    // Forcible mode keeps the break type, so it is set first.
                    SetBreakType(form1, BreakTypes.BlankScreen);
                    form1.config.forcibleMode = true;
                    form1.config.password = "secret";
                    FullscreenForm fullscreenForm = StartFullScreenBreak(form1);
                    // FullscreenForm.intLLKey is non-zero while a forcible break is on.
                    Assert.NotEqual(0, FullscreenForm.intLLKey);

                    // In forcible mode the break's button1 opens the password dialog registered as
                    // fullscreen_cancel_break instead of ending the break.
                    Ui.Click(fullscreenForm, "button1");
                    PasswordDialog passwordDialog = PasswordDialog.GetInstance("fullscreen_cancel_break");
                    var passwordBox = Ui.Get<TextBox>(passwordDialog, "passwordBox");
                    passwordBox.Text = "wrong";
                    Ui.Click(passwordDialog, "okButton");
                    Ui.Pump(100);
                    // A wrong password empties the field and the break goes on; the same dialog
                    // then takes the right one, which ends the break and unregisters the dialog.
                    Assert.Equal(string.Empty, passwordBox.Text);
                    Assert.NotNull(Ui.Open<FullscreenForm>());

                    passwordBox.Text = "secret";
                    Ui.Click(passwordDialog, "okButton");
                    Ui.Pump(100);
                    Assert.Null(Ui.Open<FullscreenForm>());
                    Assert.Null(PasswordDialog.GetInstance("fullscreen_cancel_break"));
                }
            });
        }

        [Fact]
        public void CancelEndsTheBreakUnlessTheButtonIsDisabled()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    // Without forcible mode and with default settings, button1 ends the break at
                    // once.
                    Ui.Click(StartFullScreenBreak(form1), "button1");
                    Ui.Pump(100);
                    Assert.Null(Ui.Open<FullscreenForm>());

                    form1.config.enableCancelButton = false;
                    FullscreenForm fullscreenForm = StartFullScreenBreak(form1);
                    Assert.False(Ui.Get<Button>(fullscreenForm, "button1").Enabled);
                    // With the cancel button disabled, even Close leaves the break form open; only
                    // OnBreakEnd closes it.
                    fullscreenForm.Close();
                    Assert.NotNull(Ui.Open<FullscreenForm>());
                    form1.OnBreakEnd();
                    Assert.Null(Ui.Open<FullscreenForm>());
                }
            });
        }

        [Fact]
        public void TaskManagerIsLockedForTheBreakAndOtherPoliciesStay()
        {
            // The test writes to the real current-user policy key; the Other value checks that
            // ending the break removes only DisableTaskMgr.
            const string policies = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(policies))
            {
                key.SetValue("Other", "kept");
            }

            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    form1.config.disableTaskManager = true;
                    StartFullScreenBreak(form1);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(policies))
                    {
                        // During the break, DisableTaskMgr holds the string 1.
                        Assert.Equal("1", key.GetValue("DisableTaskMgr"));
                    }

                    form1.OnBreakEnd();
                }
            });

            // After Ui.Run the key has no DisableTaskMgr and Other is untouched; the test then
            // removes Other itself.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(policies))
            {
                Assert.Null(key.GetValue("DisableTaskMgr"));
                Assert.Equal("kept", key.GetValue("Other"));
                key.DeleteValue("Other");
            }
        }

        [Fact]
        public void SoundsReachWinmmWithTheirPathAndVolume()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    // Ui.CaptureStderr collects the action's output, and the asserts look in it
                    // for the MCI commands that Sound.Play builds.
                    string played = Ui.CaptureStderr(() =>
                        Ui.ClickAndHandle<BreakConfigForm>(form1, "breakSettingsButton", dialog =>
                        {
                            Ui.Get<TabControl>(dialog, "tabControl1").SelectedTab = Ui.Get<TabPage>(dialog, "tabPage3");
                            // Trackbar 400 reaches MCI as volume 400, which is Play's 0..1 scale
                            // times 1000 (0.4 x 1000).
                            Ui.Get<TrackBar>(dialog, "volumeTrackBar").Value = 400;
                            Ui.Click(dialog, "breakNotificationSoundPlay");
                            // The preview plays before Cancel, so its commands are captured even
                            // though the dialog saves nothing.
                            Ui.Click(dialog, "button2");
                        }));
                    Assert.Contains("open \"" + form1.config.breakConfig.breakNotificationSound.path + "\"", played);
                    Assert.Matches(@"setaudio \S+ volume to 400\b", played);

                    // A full break runs with the start sound on and the end sound off, so only the
                    // start sound's path may be opened.
                    BreakConfig breakConfig = form1.config.breakConfig;
                    breakConfig.breakStartSound.enabled = true;
                    breakConfig.breakEndSound.enabled = false;
                    form1.config.breakConfig = breakConfig;
                    played = Ui.CaptureStderr(() =>
                    {
                        form1.config.lastBreak_secondsLeft = 1;
                        Ui.Tick(form1, 1);
                        form1.OnBreakEnd();
                    });
                    Assert.Contains("open \"" + breakConfig.breakStartSound.path + "\"", played);
                    Assert.DoesNotContain(breakConfig.breakEndSound.path, played);
                }
            });
        }

        [Fact]
        public void TrayDoubleClickSwitchesCountingOffAndOn()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    var notifyIcon = Ui.Get<NotifyIcon>(form1, "notifyIcon1");
                    MethodInfo onDoubleClick = typeof(NotifyIcon).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    int secondsLeft = form1.config.lastBreak_secondsLeft;
                    // OnDoubleClick is protected, so reflection raises the tray double click.
                    onDoubleClick.Invoke(notifyIcon, new object[] { EventArgs.Empty });
                    Assert.Equal("Counting is off.", Ui.Get<Label>(form1, "statusLabel").Text);
                    // While counting is off, ticks leave the countdown alone, and the switched-off
                    // state is saved to the file.
                    Ui.Tick(form1, 2);
                    Assert.Equal(secondsLeft, form1.config.lastBreak_secondsLeft);
                    Assert.Contains("<enabled>False</enabled>", File.ReadAllText(Ui.SettingsFile));

                    onDoubleClick.Invoke(notifyIcon, new object[] { EventArgs.Empty });
                    // A second double click turns counting back on, and one tick takes one second
                    // off.
                    Ui.Tick(form1, 1);
                    Assert.Equal(secondsLeft - 1, form1.config.lastBreak_secondsLeft);
                }
            });
        }
    }
}
