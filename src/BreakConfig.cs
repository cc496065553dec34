using System.Drawing;

namespace EyesRelax
{
    public enum BreakTypes
    {
        BreakDialog,
        BlankScreen,
        Image,
        Slideshow
    }

    public enum NotificationTypes
    {
        Baloon,
        NotificationDialog
    }

    /// <summary>
    /// What a double-click on the tray icon does.
    /// </summary>
    public enum TrayActions
    {
        Enable
    }

    public delegate void NotifyDelegate();

    /// <summary>
    /// One sound of a break: played only when enabled.
    /// </summary>
    public struct BreakSound
    {
        public bool enabled;

        public string path;
    }

    /// <summary>
    /// How one kind of break is shown and announced. A value type: a copy changes nothing in the
    /// settings it was taken from.
    /// </summary>
    public struct BreakConfig
    {
        public BreakTypes breakType;

        public string imagePath;

        public string slideshowDirectory;

        /// <summary>
        /// Seconds each slideshow image stays.
        /// </summary>
        public decimal slideshowSpeed;

        public Color blankScreenColor;

        public bool notifyAboutTheBreak;

        /// <summary>
        /// Seconds before the break that the notification comes.
        /// </summary>
        public decimal notificationTime;

        public NotificationTypes notificationType;

        /// <summary>
        /// 0..1000.
        /// </summary>
        public int volume;

        public BreakSound breakNotificationSound;

        public BreakSound breakStartSound;

        public BreakSound breakEndSound;
    }
}
