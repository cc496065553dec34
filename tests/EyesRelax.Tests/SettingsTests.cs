/*
 * Checks that settings survive a round trip through the XML file beside the assembly. Window
 * values and named profiles outlast closing and reopening Form1, a profile name that XML cannot
 * hold brings up a message box, time strings read as seconds or minutes, a missing or broken file
 * reads as empty, and logging writes only once a debug file is set. Form tests run their bodies
 * through Ui.Run, and each test starts with no settings file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EyesRelax.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this deletion runs before each one;
        /// File.Delete does nothing when the file is absent.
        /// </summary>
        public SettingsTests()
        {
            File.Delete(Ui.SettingsFile);
        }

        [Fact]
        public void WindowSettingsSurviveARestart()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    Ui.Get<NumericUpDown>(form1, "workTime").Value = 25;
                    Ui.Get<NumericUpDown>(form1, "breakTime").Value = 90;
                    Ui.Get<CheckBox>(form1, "longBreakEnabled").Checked = true;
                    Ui.Get<NumericUpDown>(form1, "longBreakFreq").Value = 4;
                    Ui.Get<NumericUpDown>(form1, "longBreakTime").Value = 600;
                    // The first form is closed before the second is made, so the second form can
                    // only see these values if they reached the settings file.
                    form1.Close();
                }

                using (Form1 form1 = Ui.NewForm1())
                {
                    Assert.Equal(25, Ui.Get<NumericUpDown>(form1, "workTime").Value);
                    Assert.Equal(90, Ui.Get<NumericUpDown>(form1, "breakTime").Value);
                    Assert.True(Ui.Get<CheckBox>(form1, "longBreakEnabled").Checked);
                    Assert.Equal(4, Ui.Get<NumericUpDown>(form1, "longBreakFreq").Value);
                    Assert.Equal(600, Ui.Get<NumericUpDown>(form1, "longBreakTime").Value);
                    // A new work time restarts the countdown.
                    Assert.Equal(25 * 60, form1.config.lastBreak_secondsLeft);
                }
            });
        }

        [Fact]
        public void ProfileSavedChangedAwayLoadedAndDeleted()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    // The break config is read, changed and assigned back through form1.config
                    // rather than changed in place.
                    BreakConfig breakConfig = form1.config.breakConfig;
                    breakConfig.blankScreenColor = Color.Green;
                    form1.config.breakConfig = breakConfig;
                    Ui.Get<NumericUpDown>(form1, "breakTime").Value = 45;
                    Ui.Get<NumericUpDown>(form1, "longBreakTime").Value = 400;
                    Ui.Get<ComboBox>(form1, "profileComboBox").Text = "2quiet";
                    Ui.Click(form1, "saveProfileButton");
                    // The profile must be in the file right after the click, before any form is
                    // closed.
                    Assert.Contains("2quiet", File.ReadAllText(Ui.SettingsFile));

                    // These later values are never saved to the profile, so loading must bring
                    // back 45, 400 and green, not 50, 500 and red.
                    breakConfig.blankScreenColor = Color.Red;
                    form1.config.breakConfig = breakConfig;
                    Ui.Get<NumericUpDown>(form1, "breakTime").Value = 50;
                    Ui.Get<NumericUpDown>(form1, "longBreakTime").Value = 500;
                }

                using (Form1 form1 = Ui.NewForm1())
                {
                    var profiles = Ui.Get<ComboBox>(form1, "profileComboBox");
                    // Exactly one entry is listed after the restart, so the saved profile came
                    // back from the file.
                    Assert.Equal(new object[] { "2quiet" }, profiles.Items.Cast<object>());
                    profiles.Text = "2quiet";
                    Ui.Click(form1, "loadProfileButton");
                    Assert.Equal(45, Ui.Get<NumericUpDown>(form1, "breakTime").Value);
                    Assert.Equal(400, form1.config.longBreakTime);
                    // Colors are compared through ToArgb because Color equality also compares how
                    // a color was made, and a color read from a file may not equal Color.Green.
                    Assert.Equal(Color.Green.ToArgb(), form1.config.breakConfig.blankScreenColor.ToArgb());

                    Ui.Click(form1, "deleteProfileButton");
                    Assert.Empty(profiles.Items);
                    // Checking for "quiet" rather than "2quiet" makes sure no part of the name
                    // stays in the file.
                    Assert.DoesNotContain("quiet", File.ReadAllText(Ui.SettingsFile));
                }
            });
        }

        [Fact]
        public void AProfileNameXmlCannotHoldGetsAMessageAndWritesNothing()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    string message = null;
                    // The save opens a modal box that blocks PerformClick. This timer runs on the
                    // same message loop every 50 ms, finds the visible form other than form1,
                    // records its text and closes it so the click can return.
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        Form messageBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != form1);
                        if (messageBox != null)
                        {
                            timer.Stop();
                            // Control texts and the caption are joined, but the test only checks
                            // that some message was shown.
                            message = string.Join(" ", messageBox.Controls.Cast<Control>().Select(c => c.Text)) + messageBox.Text;
                            messageBox.Close();
                        }
                    };
                    timer.Start();
                    Ui.Get<ComboBox>(form1, "profileComboBox").Text = "a/b";
                    Ui.Click(form1, "saveProfileButton");
                    timer.Dispose();
                    Assert.NotNull(message);
                    // Passes when the file is absent or holds no "profiles" text.
                    Assert.False(File.Exists(Ui.SettingsFile) && File.ReadAllText(Ui.SettingsFile).Contains("profiles"));
                }
            });
        }

        [Fact]
        public void TimeSettingReadsSecondsMinutesOrTheDefault()
        {
            var xmlConfig = new XMLConfig(Ui.SettingsFile);
            // "90s" reads as 90 seconds and a bare "5" as minutes, giving 300; "soon" and a
            // missing key both fall back to the default 7.
            xmlConfig.PutSetting("seconds", "90s");
            xmlConfig.PutSetting("minutes", "5");
            xmlConfig.PutSetting("bad", "soon");
            Assert.Equal(90, xmlConfig.GetTimeSetting("seconds", 7));
            Assert.Equal(300, xmlConfig.GetTimeSetting("minutes", 7));
            Assert.Equal(7, xmlConfig.GetTimeSetting("bad", 7));
            Assert.Equal(7, xmlConfig.GetTimeSetting("missing", 7));
        }

        [Fact]
        public void AMissingOrBrokenFileStartsEmpty()
        {
            Assert.Equal("none", new XMLConfig(Ui.SettingsFile).GetSetting("enabled", "none"));
            // A truncated document must read as empty rather than throw.
            File.WriteAllText(Ui.SettingsFile, "<settings><enabled>");
            var xmlConfig = new XMLConfig(Ui.SettingsFile);
            Assert.Equal("none", xmlConfig.GetSetting("enabled", "none"));
            xmlConfig.PutSetting("enabled", false);
            xmlConfig.Save();
            // The stored false wins over the default true, so the value really was saved.
            Assert.False(new XMLConfig(Ui.SettingsFile).GetSetting("enabled", true));
        }

        [Fact]
        public void LogWritesOnlyWithADebugFile()
        {
            // The file is deleted first so the existence checks reflect only this run.
            string debugFile = Path.Combine(Path.GetTempPath(), "eyesrelax-test.log");
            File.Delete(debugFile);
            Ui.Run(() =>
            {
                using (var form1 = new Form1())
                {
                    // Log is static, yet it picks up the debugFile set on this form's config; with
                    // none set, nothing is written.
                    Form1.Log("not written");
                    Assert.False(File.Exists(debugFile));
                    form1.config.debugFile = debugFile;
                    Form1.Log("written");
                }
            });
            // Read only after Ui.Run has joined its thread and disposed the forms.
            string[] lines = File.ReadAllLines(debugFile);
            Assert.Single(lines);
            // The single line is a yyyy-MM-dd HH:mm:ss timestamp, a space, then the message.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d written$", lines[0]);
        }
    }
}
