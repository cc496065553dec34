/*
 * Edits a break configuration in a tabbed dialog. The constructor stores a copy of the
 * configuration, a title and a forcible flag. On Load, ApplyConfig pushes each setting into the
 * controls, and in forcible mode the break-type radio buttons are locked. While the form is open,
 * the change handlers keep each input's enabled state in step with its radio button or checkbox.
 * OK (button1) reads every control back into the form's copy, sets DialogResult.OK and closes; the
 * caller then gets the result from GetBreakConfig. Cancel (button2) and Escape close without
 * writing to the copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace EyesRelax
{
	public class BreakConfigForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copied into the window caption at the end of Load.
		/// </summary>
		readonly string title;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TabPage tabPage3;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton showImageRadioButton;
        private System.Windows.Forms.RadioButton blankScreenRadioButton;
        private System.Windows.Forms.RadioButton breakDialogRadioButton;
        private System.Windows.Forms.RadioButton slideshowRadioButton;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button changeColorButton;
        private System.Windows.Forms.TextBox imagePath;
        private System.Windows.Forms.Button selectDirButton;
        private System.Windows.Forms.Button selectImgButton;
        private System.Windows.Forms.TextBox slideshowPath;
        private System.Windows.Forms.NumericUpDown slideshowTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton notTypeBaloonRadioButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown notifyTime;
        private System.Windows.Forms.CheckBox enableNotify;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button breakNotificationSoundPlay;
        private System.Windows.Forms.TextBox breakNotificationSoundPath;
        private System.Windows.Forms.CheckBox breakNotificationSoundCheckbox;
        private System.Windows.Forms.Button breakNotificationSoundButton;
        private System.Windows.Forms.Button breakEndSoundButton;
        private System.Windows.Forms.Button breakEndSoundPlay;
        private System.Windows.Forms.TextBox breakEndSoundPath;
        private System.Windows.Forms.CheckBox breakEndSoundCheckbox;
        private System.Windows.Forms.Button breakStartSoundButton;
        private System.Windows.Forms.Button breakStartSoundPlay;
        private System.Windows.Forms.TextBox breakStartSoundPath;
        private System.Windows.Forms.CheckBox breakStartSoundCheckbox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Working copy of the settings; button1_Click is the only method that writes to it, so it
        /// still holds the constructor's value until OK is pressed.
        /// </summary>
        private BreakConfig breakConfig;
        private System.Windows.Forms.ImageList imageList1;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar volumeTrackBar;
        private System.Windows.Forms.Label volumeLabel;
        BreakConfig? masterConfig = null;
        private System.Windows.Forms.RadioButton notTypeNotDialogRadioButton;
        /// <summary>
        /// When true, Load disables all four break-type radio buttons so the type cannot change,
        /// while the type-specific inputs still follow SetBreakType.
        /// </summary>
        readonly bool forcibleMode;

		/// <summary>
		/// BreakConfig is a struct, so the form edits its own copy in button1_Click; the caller
		/// sees the changes only through GetBreakConfig.
		/// </summary>
		public BreakConfigForm(string title, BreakConfig breakConfig, bool forcibleMode
            , BreakConfig? copyFromOption)
		{
			// Creates the controls with designer defaults (break dialog checked, notify on, 30,
			// volume 1000); ApplyConfig replaces these values on Load, not here.
			InitializeComponent();

			this.title = title;
			this.breakConfig = breakConfig;
            this.masterConfig = copyFromOption;
            this.forcibleMode = forcibleMode;
		}

        /// <summary>
        /// Checks the radio button for the given type and enables only that type's inputs: the
        /// colour button for blank screen, the image picker and path for image, and the folder
        /// picker, path and time for slideshow; break dialog enables none of them. Any unlisted
        /// enum value falls through to blank screen. Setting Checked raises CheckedChanged, which
        /// calls back in here with the same type; the nested call sets the same state, so the
        /// result is stable.
        /// </summary>
        void SetBreakType(BreakTypes breakType)
        {
            switch (breakType)
            {
                case BreakTypes.BreakDialog:
                    breakDialogRadioButton.Checked = true;
                    blankScreenRadioButton.Checked = false;
                    showImageRadioButton.Checked = false;
                    slideshowRadioButton.Checked = false;
                    changeColorButton.Enabled = false;
                    selectImgButton.Enabled = false;
                    imagePath.Enabled = false;
                    selectDirButton.Enabled = false;
                    slideshowPath.Enabled = false;
                    slideshowTime.Enabled = false;
                    break;
                case BreakTypes.Image:
                    breakDialogRadioButton.Checked = false;
                    blankScreenRadioButton.Checked = false;
                    showImageRadioButton.Checked = true;
                    slideshowRadioButton.Checked = false;
                    changeColorButton.Enabled = false;
                    selectImgButton.Enabled = true;
                    imagePath.Enabled = true;
                    selectDirButton.Enabled = false;
                    slideshowPath.Enabled = false;
                    slideshowTime.Enabled = false;
                    break;
                case BreakTypes.Slideshow:
                    breakDialogRadioButton.Checked = false;
                    blankScreenRadioButton.Checked = false;
                    showImageRadioButton.Checked = false;
                    slideshowRadioButton.Checked = true;
                    changeColorButton.Enabled = false;
                    selectImgButton.Enabled = false;
                    imagePath.Enabled = false;
                    selectDirButton.Enabled = true;
                    slideshowPath.Enabled = true;
                    slideshowTime.Enabled = true;
                    break;
                case BreakTypes.BlankScreen:
                default:
                    breakDialogRadioButton.Checked = false;
                    blankScreenRadioButton.Checked = true;
                    showImageRadioButton.Checked = false;
                    slideshowRadioButton.Checked = false;
                    changeColorButton.Enabled = true;
                    selectImgButton.Enabled = false;
                    imagePath.Enabled = false;
                    selectDirButton.Enabled = false;
                    slideshowPath.Enabled = false;
                    slideshowTime.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Must run after InitializeComponent, because it writes into the created controls.
        /// NumericUpDown and TrackBar throw ArgumentOutOfRangeException for values outside their
        /// range, so slideshowSpeed must be 0–300, notificationTime 1–300 and volume 0–1000.
        /// </summary>
        void ApplyConfig()
        {
            imagePath.Text = breakConfig.imagePath;
            slideshowTime.Value = breakConfig.slideshowSpeed;
            slideshowPath.Text = breakConfig.slideshowDirectory;
            
            pictureBox4.BackColor = breakConfig.blankScreenColor;

            // The break type is set after the paths, so the image and slideshow boxes already hold
            // their text when they are enabled or disabled.
            SetBreakType(breakConfig.breakType);

            // Setting enableNotify.Checked also raises enableNotify_CheckedChanged, which calls
            // EnableNotify a second time; this is harmless because both calls apply the same
            // state.
            EnableNotify(breakConfig.notifyAboutTheBreak);
            notifyTime.Value = breakConfig.notificationTime;
            // A value matching neither case leaves both notification radio buttons unchecked, as
            // the designer left them; OK would then save NotificationDialog.
            switch (breakConfig.notificationType)
            {
                case NotificationTypes.Baloon:
                    notTypeBaloonRadioButton.Checked = true;
                    notTypeNotDialogRadioButton.Checked = false;
                    break;
                case NotificationTypes.NotificationDialog:
                    notTypeBaloonRadioButton.Checked = false;
                    notTypeNotDialogRadioButton.Checked = true;
                    break;
            }

            breakNotificationSoundCheckbox.Checked = breakConfig.breakNotificationSound.enabled;
            breakNotificationSoundPath.Text = breakConfig.breakNotificationSound.path;
            // Called directly because CheckedChanged fires only when the value actually changes.
            // If the saved flag equals the checkbox's current state, no event fires, and the path
            // box and browse button would keep their designer enabled state.
            breakNotificationSoundCheckbox_CheckedChanged(null, null);

            breakStartSoundCheckbox.Checked = breakConfig.breakStartSound.enabled;
            breakStartSoundPath.Text = breakConfig.breakStartSound.path;
            breakStartSoundCheckbox_CheckedChanged(null, null);

            breakEndSoundCheckbox.Checked = breakConfig.breakEndSound.enabled;
            breakEndSoundPath.Text = breakConfig.breakEndSound.path;
            breakEndSoundCheckbox_CheckedChanged(null, null);

            volumeTrackBar.Value = breakConfig.volume;
            // Same reason as for the checkboxes: a saved volume of 1000 equals the designer value,
            // so ValueChanged would not fire and the percentage label would keep its resource
            // text.
            volumeTrackBar_ValueChanged(null, null);
        }

        /// <summary>
        /// Wired to Load, so the configuration is applied only once the form is being shown, not in
        /// the constructor.
        /// </summary>
        void BreakConfigForm_Load(object sender, System.EventArgs e)
		{
            ApplyConfig();

            if (forcibleMode)
            {
                breakDialogRadioButton.Enabled = false;
                blankScreenRadioButton.Enabled = false;
                showImageRadioButton.Enabled = false;
                slideshowRadioButton.Enabled = false;
            }

			this.Text = title;
		}

		/// <summary>
		/// Each break-type handler reacts only to the button being checked, since unchecking the
		/// previous one raises its event too.
		/// </summary>
		private void breakDialogRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
            // Unchecking the previously selected button also raises its event, so acting only on
            // Checked keeps SetBreakType from running for the type being left.
            if (breakDialogRadioButton.Checked)
            {
                SetBreakType(BreakTypes.BreakDialog);
            }
		}

		private void blankScreenRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
            if (blankScreenRadioButton.Checked)
            {
                SetBreakType(BreakTypes.BlankScreen);
            }
		}

		private void showImageRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
            if (showImageRadioButton.Checked)
            {
                SetBreakType(BreakTypes.Image);
            }
		}

		private void slideshowRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
            if (slideshowRadioButton.Checked)
            {
                SetBreakType(BreakTypes.Slideshow);
            }
        }

		/// <summary>
		/// Reads the radio buttons in a fixed order and takes the first one checked; if none is
		/// checked the type becomes Slideshow.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
            if (breakDialogRadioButton.Checked)
            {
                breakConfig.breakType = BreakTypes.BreakDialog;
            }
            else if (blankScreenRadioButton.Checked)
			{
				breakConfig.breakType = BreakTypes.BlankScreen;
			}
			else if (showImageRadioButton.Checked)
			{
				breakConfig.breakType = BreakTypes.Image;
			}
			else
			{
				breakConfig.breakType = BreakTypes.Slideshow;
			}

			// The paths are saved whatever the break type, so an image path is kept even when
			// blank screen is chosen.
			breakConfig.imagePath = imagePath.Text;
			breakConfig.slideshowSpeed = slideshowTime.Value;
			breakConfig.slideshowDirectory = slideshowPath.Text;

			breakConfig.blankScreenColor = pictureBox4.BackColor;

            breakConfig.notifyAboutTheBreak = enableNotify.Checked;
            breakConfig.notificationTime = notifyTime.Value;
            // Only the balloon button is tested, so when neither button is checked the type saved
            // is NotificationDialog.
            breakConfig.notificationType = notTypeBaloonRadioButton.Checked
                    ? NotificationTypes.Baloon : NotificationTypes.NotificationDialog;

            breakConfig.breakNotificationSound.enabled = breakNotificationSoundCheckbox.Checked;
            breakConfig.breakNotificationSound.path = breakNotificationSoundPath.Text;

            breakConfig.breakStartSound.enabled = breakStartSoundCheckbox.Checked;
            breakConfig.breakStartSound.path = breakStartSoundPath.Text;

            breakConfig.breakEndSound.enabled = breakEndSoundCheckbox.Checked;
            breakConfig.breakEndSound.path = breakEndSoundPath.Text;

            // Saved on the same 0–1000 scale the track bar uses, matching the range ApplyConfig
            // accepts.
            breakConfig.volume = volumeTrackBar.Value;


			// Setting DialogResult before Close lets a ShowDialog caller see OK and know the copy
			// has been updated.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Returns the form's own copy; after Cancel this is the value passed to the constructor,
		/// unchanged.
		/// </summary>
		public BreakConfig GetBreakConfig()
		{
			return breakConfig;
		}

		/// <summary>
		/// Shared by changeColorButton's Click and the swatch's Click and DoubleClick. The swatch
		/// is never disabled by SetBreakType, so the blank-screen check is what blocks colour
		/// picking for the other types.
		/// </summary>
		private void pictureBox4_Click(object sender, System.EventArgs e)
		{
            if (blankScreenRadioButton.Checked)
            {
                System.Windows.Forms.ColorDialog colorDialog = new ColorDialog();
                // Starts the dialog from the saved colour, not the swatch, so a second pick before
                // OK starts again from the stored value.
                colorDialog.Color = breakConfig.blankScreenColor;

                if (DialogResult.OK == colorDialog.ShowDialog(this))
                {
                    // Only the swatch changes here; button1_Click copies its BackColor into the
                    // configuration.
                    pictureBox4.BackColor = colorDialog.Color;
                }

                colorDialog.Dispose();
            }
		}

		private void selectImgButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			// A file dialog filter is a description and a pattern list separated by '|'; the same
			// pattern list appears on both sides of the bar.
			fileDialog.Filter = UserMessages.BreakConfigForm_image_files + " (*.jpg; *.jpeg; *.gif; *.bmp; *.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png";
			fileDialog.Title = UserMessages.BreakConfigForm_select_a_break_image;

			if (fileDialog.ShowDialog(this) == DialogResult.OK)
			{
				imagePath.Text = fileDialog.FileName;

				if (!String.IsNullOrEmpty(imagePath.Text))
				{
					// Checking the image button raises its CheckedChanged, which calls
					// SetBreakType(Image) and enables the image inputs; the three assignments that
					// follow change nothing further.
					showImageRadioButton.Checked = true;
					slideshowRadioButton.Checked = false;
					breakDialogRadioButton.Checked = false;
					blankScreenRadioButton.Checked = false;
				}
			}
			fileDialog.Dispose();
		}

		private void imagePath_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string filename;
			// The dropped name is used as given, with no check that the file exists or is an
			// image.
			bool success = GetFilename(out filename, e);

			if (success)
			{
				imagePath.Text = filename;

				if (!String.IsNullOrEmpty(imagePath.Text))
				{
					// Checking this button alone is enough, because its handler calls
					// SetBreakType, which unchecks the other three.
					showImageRadioButton.Checked = true;
				}
			}
		}

		private void imagePath_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string filename;
			bool success = GetFilename(out filename, e);

			// Returning None for anything other than a single file name blocks the drop, so
			// DragDrop only ever sees data that GetFilename accepts.
			e.Effect = success ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Succeeds only when the drag source allows Copy and offers the "FileName" format as an
		/// array holding exactly one string. On failure it returns false and sets filename to
		/// String.Empty, so callers always get a non-null string.
		/// </summary>
		static bool GetFilename(out string filename, System.Windows.Forms.DragEventArgs e)
		{
			bool ret = false;
			filename = String.Empty;
			if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				Array data = e.Data.GetData("FileName") as Array; 
				if(data != null)
				{
					// Dragging two or more files fails here, because the text box holds only one
					// path.
					if ((data.Length == 1) && (data.GetValue(0) is String))	
					{
						filename = ((string[])data)[0];
						ret = true;
					}
				}
			}
			return ret;
		}

		private void selectDirButton_Click(object sender, System.EventArgs e)
		{
			// Same flow as the image picker: picking a folder switches the break type to slideshow
			// through the radio button's handler.
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();

			if (folderDialog.ShowDialog(this) == DialogResult.OK)
			{
				slideshowPath.Text = folderDialog.SelectedPath;

				if (!String.IsNullOrEmpty(slideshowPath.Text))
				{
					slideshowRadioButton.Checked = true;
					breakDialogRadioButton.Checked = false;
					showImageRadioButton.Checked = false;
					blankScreenRadioButton.Checked = false;
				}
			}

			folderDialog.Dispose();
		}

        /// <summary>
        /// The interval and both notification-type buttons are enabled or disabled together with
        /// the checkbox, so the notification settings can only be edited while notification is on.
        /// </summary>
        void EnableNotify(bool enabled)
        {
            enableNotify.Checked = enabled;
            if (enabled)
            {
                notifyTime.Enabled = true;
                notTypeBaloonRadioButton.Enabled = true;
                notTypeNotDialogRadioButton.Enabled = true;
                notifyTime.Enabled = true;
            }
            else
            {
                notifyTime.Enabled = false;
                notTypeBaloonRadioButton.Enabled = false;
                notTypeNotDialogRadioButton.Enabled = false;
                notifyTime.Enabled = false;
            }
        }

        /// <summary>
        /// This also runs when EnableNotify sets Checked itself; the re-entry sets the same Checked
        /// value, which raises no further event, so there is no loop.
        /// </summary>
        private void enableNotify_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableNotify(enableNotify.Checked);
        }

        private void breakNotificationSoundCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the path box and browse button follow the checkbox; the play button stays
            // enabled, so the sound can be tested even when it is turned off.
            breakNotificationSoundPath.Enabled = breakNotificationSoundCheckbox.Checked;
            breakNotificationSoundButton.Enabled = breakNotificationSoundCheckbox.Checked;
        }

        private void breakStartSoundCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            breakStartSoundPath.Enabled = breakStartSoundCheckbox.Checked;
            breakStartSoundButton.Enabled = breakStartSoundCheckbox.Checked;
        }

        private void breakEndSoundCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            breakEndSoundPath.Enabled = breakEndSoundCheckbox.Checked;
            breakEndSoundButton.Enabled = breakEndSoundCheckbox.Checked;
        }

        private void breakNotificationSoundPlay_Click(object sender, System.EventArgs e)
        {
            // Maps the 0–1000 track bar to 0.0–1.0, for example 750 → 0.75. The float literal
            // makes the division non-integer; integer division would give 0 for every value below
            // 1000.
            Sound.Play(breakNotificationSoundPath.Text, volumeTrackBar.Value / 1000.0f);
        }

        private void breakStartSoundPlay_Click(object sender, System.EventArgs e)
        {
            Sound.Play(breakStartSoundPath.Text, volumeTrackBar.Value / 1000.0f);
        }

        private void breakEndSoundPlay_Click(object sender, System.EventArgs e)
        {
            Sound.Play(breakEndSoundPath.Text, volumeTrackBar.Value / 1000.0f);
        }

        /// <summary>
        /// Cancelling the dialog leaves the existing path unchanged; the chosen file is not checked
        /// here.
        /// </summary>
        private void breakNotificationSoundButton_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = UserMessages.BreakConfigForm_audio_files + " (*.wav; *.mp3)|*.wav; *.mp3";
            fileDialog.Title = UserMessages.BreakConfigForm_select_a_break_not_sound;

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                breakNotificationSoundPath.Text = fileDialog.FileName;
            }
            fileDialog.Dispose();
        }

        private void breakStartSoundButton_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = UserMessages.BreakConfigForm_audio_files + " (*.wav; *.mp3)|*.wav; *.mp3";
            fileDialog.Title = UserMessages.BreakConfigForm_select_a_break_start_sound;

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                breakStartSoundPath.Text = fileDialog.FileName;
            }
            fileDialog.Dispose();
        }

        private void breakEndSoundButton_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = UserMessages.BreakConfigForm_audio_files + " (*.wav; *.mp3)|*.wav; *.mp3";
            fileDialog.Title = UserMessages.BreakConfigForm_select_a_break_end_sound;

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                breakEndSoundPath.Text = fileDialog.FileName;
            }
            fileDialog.Dispose();
        }

        private void volumeTrackBar_ValueChanged(object sender, System.EventArgs e)
        {
            // Integer division by 10 turns the 0–1000 scale into whole percents, for example 755 →
            // 75 shown as "75%"; {0:d} needs an integer argument.
            volumeLabel.Text = String.Format("{0:d}%", volumeTrackBar.Value / 10);
        }

        /// <summary>
        /// Handled on the tab control, so Escape closes the form only while that control or one of
        /// its children has focus.
        /// </summary>
        private void tabControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult to Cancel before closing matches button2, so the caller
                // treats Escape as a cancel.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }


		#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds imageList1, which was created with this container; the child
            // controls are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreakConfigForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.slideshowTime = new System.Windows.Forms.NumericUpDown();
            this.slideshowPath = new System.Windows.Forms.TextBox();
            this.selectImgButton = new System.Windows.Forms.Button();
            this.selectDirButton = new System.Windows.Forms.Button();
            this.imagePath = new System.Windows.Forms.TextBox();
            this.changeColorButton = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.slideshowRadioButton = new System.Windows.Forms.RadioButton();
            this.showImageRadioButton = new System.Windows.Forms.RadioButton();
            this.blankScreenRadioButton = new System.Windows.Forms.RadioButton();
            this.breakDialogRadioButton = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.notTypeNotDialogRadioButton = new System.Windows.Forms.RadioButton();
            this.notTypeBaloonRadioButton = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.notifyTime = new System.Windows.Forms.NumericUpDown();
            this.enableNotify = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.volumeTrackBar = new System.Windows.Forms.TrackBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.breakEndSoundButton = new System.Windows.Forms.Button();
            this.breakEndSoundPlay = new System.Windows.Forms.Button();
            this.breakEndSoundPath = new System.Windows.Forms.TextBox();
            this.breakEndSoundCheckbox = new System.Windows.Forms.CheckBox();
            this.breakStartSoundButton = new System.Windows.Forms.Button();
            this.breakStartSoundPlay = new System.Windows.Forms.Button();
            this.breakStartSoundPath = new System.Windows.Forms.TextBox();
            this.breakStartSoundCheckbox = new System.Windows.Forms.CheckBox();
            this.breakNotificationSoundButton = new System.Windows.Forms.Button();
            this.breakNotificationSoundPlay = new System.Windows.Forms.Button();
            this.breakNotificationSoundPath = new System.Windows.Forms.TextBox();
            this.breakNotificationSoundCheckbox = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideshowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notifyTime)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = null;
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.slideshowTime);
            this.tabPage1.Controls.Add(this.slideshowPath);
            this.tabPage1.Controls.Add(this.selectImgButton);
            this.tabPage1.Controls.Add(this.selectDirButton);
            this.tabPage1.Controls.Add(this.imagePath);
            this.tabPage1.Controls.Add(this.changeColorButton);
            this.tabPage1.Controls.Add(this.pictureBox4);
            this.tabPage1.Controls.Add(this.slideshowRadioButton);
            this.tabPage1.Controls.Add(this.showImageRadioButton);
            this.tabPage1.Controls.Add(this.blankScreenRadioButton);
            this.tabPage1.Controls.Add(this.breakDialogRadioButton);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.AccessibleDescription = null;
            this.pictureBox3.AccessibleName = null;
            this.pictureBox3.BackgroundImage = null;
            this.pictureBox3.Font = null;
            this.pictureBox3.Image = global::EyesRelax.Properties.Resources.color;
            this.pictureBox3.ImageLocation = null;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            this.label14.Font = null;
            this.label14.Name = "label14";
            // 
            // slideshowTime
            // 
            resources.ApplyResources(this.slideshowTime, "slideshowTime");
            this.slideshowTime.AccessibleDescription = null;
            this.slideshowTime.AccessibleName = null;
            this.slideshowTime.Font = null;
            this.slideshowTime.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.slideshowTime.Name = "slideshowTime";
            this.slideshowTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // slideshowPath
            // 
            resources.ApplyResources(this.slideshowPath, "slideshowPath");
            this.slideshowPath.AccessibleDescription = null;
            this.slideshowPath.AccessibleName = null;
            this.slideshowPath.BackgroundImage = null;
            this.slideshowPath.Font = null;
            this.slideshowPath.Name = "slideshowPath";
            // 
            // selectImgButton
            // 
            resources.ApplyResources(this.selectImgButton, "selectImgButton");
            this.selectImgButton.AccessibleDescription = null;
            this.selectImgButton.AccessibleName = null;
            this.selectImgButton.BackgroundImage = null;
            this.selectImgButton.Font = null;
            this.selectImgButton.Name = "selectImgButton";
            this.selectImgButton.UseVisualStyleBackColor = true;
            this.selectImgButton.Click += new System.EventHandler(this.selectImgButton_Click);
            // 
            // selectDirButton
            // 
            resources.ApplyResources(this.selectDirButton, "selectDirButton");
            this.selectDirButton.AccessibleDescription = null;
            this.selectDirButton.AccessibleName = null;
            this.selectDirButton.BackgroundImage = null;
            this.selectDirButton.Font = null;
            this.selectDirButton.Name = "selectDirButton";
            this.selectDirButton.UseVisualStyleBackColor = true;
            this.selectDirButton.Click += new System.EventHandler(this.selectDirButton_Click);
            // 
            // imagePath
            // 
            this.imagePath.AllowDrop = true;
            resources.ApplyResources(this.imagePath, "imagePath");
            this.imagePath.AccessibleDescription = null;
            this.imagePath.AccessibleName = null;
            this.imagePath.BackgroundImage = null;
            this.imagePath.Font = null;
            this.imagePath.Name = "imagePath";
            this.imagePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.imagePath_DragDrop);
            this.imagePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.imagePath_DragEnter);
            // 
            // changeColorButton
            // 
            resources.ApplyResources(this.changeColorButton, "changeColorButton");
            this.changeColorButton.AccessibleDescription = null;
            this.changeColorButton.AccessibleName = null;
            this.changeColorButton.BackgroundImage = null;
            this.changeColorButton.Font = null;
            this.changeColorButton.Name = "changeColorButton";
            this.changeColorButton.UseVisualStyleBackColor = true;
            this.changeColorButton.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.AccessibleDescription = null;
            this.pictureBox4.AccessibleName = null;
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.BackgroundImage = null;
            this.pictureBox4.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Font = null;
            this.pictureBox4.ImageLocation = null;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.pictureBox4.DoubleClick += new System.EventHandler(this.pictureBox4_Click);
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // slideshowRadioButton
            // 
            resources.ApplyResources(this.slideshowRadioButton, "slideshowRadioButton");
            this.slideshowRadioButton.AccessibleDescription = null;
            this.slideshowRadioButton.AccessibleName = null;
            this.slideshowRadioButton.BackgroundImage = null;
            this.slideshowRadioButton.Font = null;
            this.slideshowRadioButton.Name = "slideshowRadioButton";
            this.slideshowRadioButton.UseVisualStyleBackColor = true;
            this.slideshowRadioButton.CheckedChanged += new System.EventHandler(this.slideshowRadioButton_CheckedChanged);
            // 
            // showImageRadioButton
            // 
            resources.ApplyResources(this.showImageRadioButton, "showImageRadioButton");
            this.showImageRadioButton.AccessibleDescription = null;
            this.showImageRadioButton.AccessibleName = null;
            this.showImageRadioButton.BackgroundImage = null;
            this.showImageRadioButton.Font = null;
            this.showImageRadioButton.Name = "showImageRadioButton";
            this.showImageRadioButton.UseVisualStyleBackColor = true;
            this.showImageRadioButton.CheckedChanged += new System.EventHandler(this.showImageRadioButton_CheckedChanged);
            // 
            // blankScreenRadioButton
            // 
            resources.ApplyResources(this.blankScreenRadioButton, "blankScreenRadioButton");
            this.blankScreenRadioButton.AccessibleDescription = null;
            this.blankScreenRadioButton.AccessibleName = null;
            this.blankScreenRadioButton.BackgroundImage = null;
            this.blankScreenRadioButton.Font = null;
            this.blankScreenRadioButton.Name = "blankScreenRadioButton";
            this.blankScreenRadioButton.UseVisualStyleBackColor = true;
            this.blankScreenRadioButton.CheckedChanged += new System.EventHandler(this.blankScreenRadioButton_CheckedChanged);
            // 
            // breakDialogRadioButton
            // 
            resources.ApplyResources(this.breakDialogRadioButton, "breakDialogRadioButton");
            this.breakDialogRadioButton.AccessibleDescription = null;
            this.breakDialogRadioButton.AccessibleName = null;
            this.breakDialogRadioButton.BackgroundImage = null;
            this.breakDialogRadioButton.Checked = true;
            this.breakDialogRadioButton.Font = null;
            this.breakDialogRadioButton.Name = "breakDialogRadioButton";
            this.breakDialogRadioButton.TabStop = true;
            this.breakDialogRadioButton.UseVisualStyleBackColor = true;
            this.breakDialogRadioButton.CheckedChanged += new System.EventHandler(this.breakDialogRadioButton_CheckedChanged);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.pictureBox2);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.notifyTime);
            this.tabPage2.Controls.Add(this.enableNotify);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.Image = global::EyesRelax.Properties.Resources.info;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.notTypeNotDialogRadioButton);
            this.groupBox5.Controls.Add(this.notTypeBaloonRadioButton);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // notTypeNotDialogRadioButton
            // 
            resources.ApplyResources(this.notTypeNotDialogRadioButton, "notTypeNotDialogRadioButton");
            this.notTypeNotDialogRadioButton.AccessibleDescription = null;
            this.notTypeNotDialogRadioButton.AccessibleName = null;
            this.notTypeNotDialogRadioButton.BackgroundImage = null;
            this.notTypeNotDialogRadioButton.Font = null;
            this.notTypeNotDialogRadioButton.Name = "notTypeNotDialogRadioButton";
            this.notTypeNotDialogRadioButton.TabStop = true;
            this.notTypeNotDialogRadioButton.UseVisualStyleBackColor = true;
            // 
            // notTypeBaloonRadioButton
            // 
            resources.ApplyResources(this.notTypeBaloonRadioButton, "notTypeBaloonRadioButton");
            this.notTypeBaloonRadioButton.AccessibleDescription = null;
            this.notTypeBaloonRadioButton.AccessibleName = null;
            this.notTypeBaloonRadioButton.BackgroundImage = null;
            this.notTypeBaloonRadioButton.Font = null;
            this.notTypeBaloonRadioButton.Name = "notTypeBaloonRadioButton";
            this.notTypeBaloonRadioButton.TabStop = true;
            this.notTypeBaloonRadioButton.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // notifyTime
            // 
            resources.ApplyResources(this.notifyTime, "notifyTime");
            this.notifyTime.AccessibleDescription = null;
            this.notifyTime.AccessibleName = null;
            this.notifyTime.Font = null;
            this.notifyTime.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.notifyTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.notifyTime.Name = "notifyTime";
            this.notifyTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // enableNotify
            // 
            resources.ApplyResources(this.enableNotify, "enableNotify");
            this.enableNotify.AccessibleDescription = null;
            this.enableNotify.AccessibleName = null;
            this.enableNotify.BackgroundImage = null;
            this.enableNotify.Checked = true;
            this.enableNotify.CheckState = CheckState.Checked;
            this.enableNotify.Font = null;
            this.enableNotify.Name = "enableNotify";
            this.enableNotify.UseVisualStyleBackColor = true;
            this.enableNotify.CheckedChanged += new System.EventHandler(this.enableNotify_CheckedChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Controls.Add(this.volumeLabel);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.volumeTrackBar);
            this.tabPage3.Controls.Add(this.pictureBox1);
            this.tabPage3.Controls.Add(this.breakEndSoundButton);
            this.tabPage3.Controls.Add(this.breakEndSoundPlay);
            this.tabPage3.Controls.Add(this.breakEndSoundPath);
            this.tabPage3.Controls.Add(this.breakEndSoundCheckbox);
            this.tabPage3.Controls.Add(this.breakStartSoundButton);
            this.tabPage3.Controls.Add(this.breakStartSoundPlay);
            this.tabPage3.Controls.Add(this.breakStartSoundPath);
            this.tabPage3.Controls.Add(this.breakStartSoundCheckbox);
            this.tabPage3.Controls.Add(this.breakNotificationSoundButton);
            this.tabPage3.Controls.Add(this.breakNotificationSoundPlay);
            this.tabPage3.Controls.Add(this.breakNotificationSoundPath);
            this.tabPage3.Controls.Add(this.breakNotificationSoundCheckbox);
            this.tabPage3.Font = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // volumeLabel
            // 
            resources.ApplyResources(this.volumeLabel, "volumeLabel");
            this.volumeLabel.AccessibleDescription = null;
            this.volumeLabel.AccessibleName = null;
            this.volumeLabel.Font = null;
            this.volumeLabel.Name = "volumeLabel";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // volumeTrackBar
            // 
            resources.ApplyResources(this.volumeTrackBar, "volumeTrackBar");
            this.volumeTrackBar.AccessibleDescription = null;
            this.volumeTrackBar.AccessibleName = null;
            this.volumeTrackBar.BackgroundImage = null;
            this.volumeTrackBar.Font = null;
            this.volumeTrackBar.LargeChange = 100;
            this.volumeTrackBar.Maximum = 1000;
            this.volumeTrackBar.Name = "volumeTrackBar";
            this.volumeTrackBar.SmallChange = 50;
            this.volumeTrackBar.TickFrequency = 100;
            this.volumeTrackBar.TickStyle = TickStyle.Both;
            this.volumeTrackBar.Value = 1000;
            this.volumeTrackBar.ValueChanged += new System.EventHandler(this.volumeTrackBar_ValueChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::EyesRelax.Properties.Resources.sound;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // breakEndSoundButton
            // 
            resources.ApplyResources(this.breakEndSoundButton, "breakEndSoundButton");
            this.breakEndSoundButton.AccessibleDescription = null;
            this.breakEndSoundButton.AccessibleName = null;
            this.breakEndSoundButton.BackgroundImage = null;
            this.breakEndSoundButton.Font = null;
            this.breakEndSoundButton.Name = "breakEndSoundButton";
            this.breakEndSoundButton.UseVisualStyleBackColor = true;
            this.breakEndSoundButton.Click += new System.EventHandler(this.breakEndSoundButton_Click);
            // 
            // breakEndSoundPlay
            // 
            resources.ApplyResources(this.breakEndSoundPlay, "breakEndSoundPlay");
            this.breakEndSoundPlay.AccessibleDescription = null;
            this.breakEndSoundPlay.AccessibleName = null;
            this.breakEndSoundPlay.BackgroundImage = null;
            this.breakEndSoundPlay.Font = null;
            this.breakEndSoundPlay.Image = global::EyesRelax.Properties.Resources.play;
            this.breakEndSoundPlay.Name = "breakEndSoundPlay";
            this.breakEndSoundPlay.UseVisualStyleBackColor = true;
            this.breakEndSoundPlay.Click += new System.EventHandler(this.breakEndSoundPlay_Click);
            // 
            // breakEndSoundPath
            // 
            resources.ApplyResources(this.breakEndSoundPath, "breakEndSoundPath");
            this.breakEndSoundPath.AccessibleDescription = null;
            this.breakEndSoundPath.AccessibleName = null;
            this.breakEndSoundPath.BackgroundImage = null;
            this.breakEndSoundPath.Font = null;
            this.breakEndSoundPath.Name = "breakEndSoundPath";
            // 
            // breakEndSoundCheckbox
            // 
            resources.ApplyResources(this.breakEndSoundCheckbox, "breakEndSoundCheckbox");
            this.breakEndSoundCheckbox.AccessibleDescription = null;
            this.breakEndSoundCheckbox.AccessibleName = null;
            this.breakEndSoundCheckbox.BackgroundImage = null;
            this.breakEndSoundCheckbox.Font = null;
            this.breakEndSoundCheckbox.Name = "breakEndSoundCheckbox";
            this.breakEndSoundCheckbox.UseVisualStyleBackColor = true;
            this.breakEndSoundCheckbox.CheckedChanged += new System.EventHandler(this.breakEndSoundCheckbox_CheckedChanged);
            // 
            // breakStartSoundButton
            // 
            resources.ApplyResources(this.breakStartSoundButton, "breakStartSoundButton");
            this.breakStartSoundButton.AccessibleDescription = null;
            this.breakStartSoundButton.AccessibleName = null;
            this.breakStartSoundButton.BackgroundImage = null;
            this.breakStartSoundButton.Font = null;
            this.breakStartSoundButton.Name = "breakStartSoundButton";
            this.breakStartSoundButton.UseVisualStyleBackColor = true;
            this.breakStartSoundButton.Click += new System.EventHandler(this.breakStartSoundButton_Click);
            // 
            // breakStartSoundPlay
            // 
            resources.ApplyResources(this.breakStartSoundPlay, "breakStartSoundPlay");
            this.breakStartSoundPlay.AccessibleDescription = null;
            this.breakStartSoundPlay.AccessibleName = null;
            this.breakStartSoundPlay.BackgroundImage = null;
            this.breakStartSoundPlay.Font = null;
            this.breakStartSoundPlay.Image = global::EyesRelax.Properties.Resources.play;
            this.breakStartSoundPlay.Name = "breakStartSoundPlay";
            this.breakStartSoundPlay.UseVisualStyleBackColor = true;
            this.breakStartSoundPlay.Click += new System.EventHandler(this.breakStartSoundPlay_Click);
            // 
            // breakStartSoundPath
            // 
            resources.ApplyResources(this.breakStartSoundPath, "breakStartSoundPath");
            this.breakStartSoundPath.AccessibleDescription = null;
            this.breakStartSoundPath.AccessibleName = null;
            this.breakStartSoundPath.BackgroundImage = null;
            this.breakStartSoundPath.Font = null;
            this.breakStartSoundPath.Name = "breakStartSoundPath";
            // 
            // breakStartSoundCheckbox
            // 
            resources.ApplyResources(this.breakStartSoundCheckbox, "breakStartSoundCheckbox");
            this.breakStartSoundCheckbox.AccessibleDescription = null;
            this.breakStartSoundCheckbox.AccessibleName = null;
            this.breakStartSoundCheckbox.BackgroundImage = null;
            this.breakStartSoundCheckbox.Font = null;
            this.breakStartSoundCheckbox.Name = "breakStartSoundCheckbox";
            this.breakStartSoundCheckbox.UseVisualStyleBackColor = true;
            this.breakStartSoundCheckbox.CheckedChanged += new System.EventHandler(this.breakStartSoundCheckbox_CheckedChanged);
            // 
            // breakNotificationSoundButton
            // 
            resources.ApplyResources(this.breakNotificationSoundButton, "breakNotificationSoundButton");
            this.breakNotificationSoundButton.AccessibleDescription = null;
            this.breakNotificationSoundButton.AccessibleName = null;
            this.breakNotificationSoundButton.BackgroundImage = null;
            this.breakNotificationSoundButton.Font = null;
            this.breakNotificationSoundButton.Name = "breakNotificationSoundButton";
            this.breakNotificationSoundButton.UseVisualStyleBackColor = true;
            this.breakNotificationSoundButton.Click += new System.EventHandler(this.breakNotificationSoundButton_Click);
            // 
            // breakNotificationSoundPlay
            // 
            resources.ApplyResources(this.breakNotificationSoundPlay, "breakNotificationSoundPlay");
            this.breakNotificationSoundPlay.AccessibleDescription = null;
            this.breakNotificationSoundPlay.AccessibleName = null;
            this.breakNotificationSoundPlay.BackgroundImage = null;
            this.breakNotificationSoundPlay.Font = null;
            this.breakNotificationSoundPlay.Image = global::EyesRelax.Properties.Resources.play;
            this.breakNotificationSoundPlay.Name = "breakNotificationSoundPlay";
            this.breakNotificationSoundPlay.UseVisualStyleBackColor = true;
            this.breakNotificationSoundPlay.Click += new System.EventHandler(this.breakNotificationSoundPlay_Click);
            // 
            // breakNotificationSoundPath
            // 
            resources.ApplyResources(this.breakNotificationSoundPath, "breakNotificationSoundPath");
            this.breakNotificationSoundPath.AccessibleDescription = null;
            this.breakNotificationSoundPath.AccessibleName = null;
            this.breakNotificationSoundPath.BackgroundImage = null;
            this.breakNotificationSoundPath.Font = null;
            this.breakNotificationSoundPath.Name = "breakNotificationSoundPath";
            // 
            // breakNotificationSoundCheckbox
            // 
            resources.ApplyResources(this.breakNotificationSoundCheckbox, "breakNotificationSoundCheckbox");
            this.breakNotificationSoundCheckbox.AccessibleDescription = null;
            this.breakNotificationSoundCheckbox.AccessibleName = null;
            this.breakNotificationSoundCheckbox.BackgroundImage = null;
            this.breakNotificationSoundCheckbox.Font = null;
            this.breakNotificationSoundCheckbox.Name = "breakNotificationSoundCheckbox";
            this.breakNotificationSoundCheckbox.UseVisualStyleBackColor = true;
            this.breakNotificationSoundCheckbox.CheckedChanged += new System.EventHandler(this.breakNotificationSoundCheckbox_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "breaktype16.gif");
            this.imageList1.Images.SetKeyName(1, "info16.gif");
            this.imageList1.Images.SetKeyName(2, "sound16.gif");
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            this.button2.BackgroundImage = null;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // BreakConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BreakConfigForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BreakConfigForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideshowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notifyTime)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
