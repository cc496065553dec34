namespace EyesRelax.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The pictures in Resources.resx, looked up by name.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EyesRelax.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap color
        {
            get { return (Bitmap)ResourceManager.GetObject("color", resourceCulture); }
        }

        internal static Bitmap info
        {
            get { return (Bitmap)ResourceManager.GetObject("info", resourceCulture); }
        }

        internal static Bitmap sound
        {
            get { return (Bitmap)ResourceManager.GetObject("sound", resourceCulture); }
        }

        internal static Bitmap play
        {
            get { return (Bitmap)ResourceManager.GetObject("play", resourceCulture); }
        }

        internal static Bitmap _cancel
        {
            get { return (Bitmap)ResourceManager.GetObject("_cancel", resourceCulture); }
        }
    }
}
