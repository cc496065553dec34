namespace EyesRelax
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts in UserMessages.resx, looked up by name.
    /// </summary>
    internal class UserMessages
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EyesRelax.UserMessages", typeof(UserMessages).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string BreakConfigForm_image_files
        {
            get { return ResourceManager.GetString("BreakConfigForm_image_files", resourceCulture); }
        }

        internal static string BreakConfigForm_select_a_break_image
        {
            get { return ResourceManager.GetString("BreakConfigForm_select_a_break_image", resourceCulture); }
        }

        internal static string BreakConfigForm_audio_files
        {
            get { return ResourceManager.GetString("BreakConfigForm_audio_files", resourceCulture); }
        }

        internal static string BreakConfigForm_select_a_break_not_sound
        {
            get { return ResourceManager.GetString("BreakConfigForm_select_a_break_not_sound", resourceCulture); }
        }

        internal static string BreakConfigForm_select_a_break_start_sound
        {
            get { return ResourceManager.GetString("BreakConfigForm_select_a_break_start_sound", resourceCulture); }
        }

        internal static string BreakConfigForm_select_a_break_end_sound
        {
            get { return ResourceManager.GetString("BreakConfigForm_select_a_break_end_sound", resourceCulture); }
        }

        internal static string FullscreenForm_enter_password_to_cancel
        {
            get { return ResourceManager.GetString("FullscreenForm_enter_password_to_cancel", resourceCulture); }
        }

        internal static string PasswordDialog_wrong_password
        {
            get { return ResourceManager.GetString("PasswordDialog_wrong_password", resourceCulture); }
        }

        internal static string Form1_next_break_in
        {
            get { return ResourceManager.GetString("Form1_next_break_in", resourceCulture); }
        }

        internal static string Form1_break_left
        {
            get { return ResourceManager.GetString("Form1_break_left", resourceCulture); }
        }

        internal static string Form1_counting_off
        {
            get { return ResourceManager.GetString("Form1_counting_off", resourceCulture); }
        }

        internal static string Form1_break_soon
        {
            get { return ResourceManager.GetString("Form1_break_soon", resourceCulture); }
        }

        internal static string Form1_time_for_a_break
        {
            get { return ResourceManager.GetString("Form1_time_for_a_break", resourceCulture); }
        }

        internal static string Form1_end_break
        {
            get { return ResourceManager.GetString("Form1_end_break", resourceCulture); }
        }

        internal static string Form1_bad_profile_name
        {
            get { return ResourceManager.GetString("Form1_bad_profile_name", resourceCulture); }
        }
    }
}
