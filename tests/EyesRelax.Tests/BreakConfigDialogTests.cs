/*
 * Drives BreakConfigForm through Form1's settings buttons and checks what OK, Cancel, Escape and
 * forcible mode leave in the config and in the settings file. Each test runs its UI inside Ui.Run
 * and fills the dialog's controls by name in the handler given to Ui.ClickAndHandle.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EyesRelax.Tests
{
    public class BreakConfigDialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with no settings file
        /// and thus with default settings.
        /// </summary>
        public BreakConfigDialogTests()
        {
            File.Delete(Ui.SettingsFile);
        }

        [Fact]
        public void OkReturnsWhatEveryTabShowsAndTheFileKeepsIt()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    Ui.ClickAndHandle<BreakConfigForm>(form1, "longBreakSettingsButton", dialog =>
                    {
                        Ui.Get<RadioButton>(dialog, "slideshowRadioButton").Checked = true;
                        Ui.Get<TextBox>(dialog, "slideshowPath").Text = "/pictures";
                        Ui.Get<NumericUpDown>(dialog, "slideshowTime").Value = 7;
                        Ui.Get<NumericUpDown>(dialog, "notifyTime").Value = 12;
                        // This radio button stores NotificationTypes.NotificationDialog, as the
                        // check after loading shows.
                        Ui.Get<RadioButton>(dialog, "notTypeNotDialogRadioButton").Checked = true;
                        Ui.Get<CheckBox>(dialog, "breakEndSoundCheckbox").Checked = false;
                        Ui.Get<TextBox>(dialog, "breakStartSoundPath").Text = "start.wav";
                        // A trackbar value of 400 is shown as 40%, one tenth of the value.
                        Ui.Get<TrackBar>(dialog, "volumeTrackBar").Value = 400;
                        Assert.Equal("40%", Ui.Get<Label>(dialog, "volumeLabel").Text);
                        // button1 is OK; after it returns, the new values must be in the settings
                        // file.
                        Ui.Click(dialog, "button1");
                    });
                }

                // A fresh config loaded from the file proves the settings were saved, not just
                // kept in memory.
                var config = new EyesRelaxConfig();
                config.Init(null);
                config.Load();
                BreakConfig saved = config.longBreakConfig;
                Assert.Equal(BreakTypes.Slideshow, saved.breakType);
                Assert.Equal("/pictures", saved.slideshowDirectory);
                Assert.Equal(7, saved.slideshowSpeed);
                Assert.Equal(12, saved.notificationTime);
                Assert.Equal(NotificationTypes.NotificationDialog, saved.notificationType);
                Assert.False(saved.breakEndSound.enabled);
                Assert.Equal("start.wav", saved.breakStartSound.path);
                Assert.Equal(400, saved.volume);
                // Only the long break's settings were edited, so the short break keeps its default
                // BreakDialog type.
                Assert.Equal(BreakTypes.BreakDialog, config.breakConfig.breakType);
            });
        }

        [Fact]
        public void CancelAndEscapeChangeNothing()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    BreakConfig before = form1.config.breakConfig;
                    Ui.ClickAndHandle<BreakConfigForm>(form1, "breakSettingsButton", dialog =>
                    {
                        Ui.Get<RadioButton>(dialog, "blankScreenRadioButton").Checked = true;
                        Ui.Get<CheckBox>(dialog, "enableNotify").Checked = false;
                        // button2 cancels; the second round closes the dialog with Escape instead.
                        Ui.Click(dialog, "button2");
                    });
                    Ui.ClickAndHandle<BreakConfigForm>(form1, "breakSettingsButton", dialog =>
                    {
                        Ui.Get<RadioButton>(dialog, "showImageRadioButton").Checked = true;
                        var tabControl = Ui.Get<TabControl>(dialog, "tabControl1");
                        // OnKeyDown is protected, so reflection sends the Escape key straight to
                        // the tab control, as a key press with focus there would.
                        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(tabControl, new object[] { new KeyEventArgs(Keys.Escape) });
                    });
                    // Neither round may change the short break's settings.
                    Assert.Equal(before, form1.config.breakConfig);
                }
            });
        }

        [Fact]
        public void ForcibleModeKeepsTheStoredBreakType()
        {
            Ui.Run(() =>
            {
                using (Form1 form1 = Ui.NewForm1())
                {
                    form1.config.forcibleMode = true;
                    Ui.ClickAndHandle<BreakConfigForm>(form1, "breakSettingsButton", dialog =>
                    {
                        var showImage = Ui.Get<RadioButton>(dialog, "showImageRadioButton");
                        // In forcible mode the break type choices are disabled.
                        Assert.False(showImage.Enabled);
                        // What a dropped image file does.
                        showImage.Checked = true;
                        Ui.Get<TextBox>(dialog, "imagePath").Text = "/break.png";
                        Ui.Click(dialog, "button1");
                    });
                    // The stored break type survives the programmatic check, while the image path
                    // from the same dialog is saved.
                    Assert.Equal(BreakTypes.BreakDialog, form1.config.breakConfig.breakType);
                    Assert.Equal("/break.png", form1.config.breakConfig.imagePath);
                }
            });
        }
    }
}
