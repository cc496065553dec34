/*
 * Keeps the break-reminder settings in memory and moves them to and from an XML file beside the
 * executable through an XMLConfig instance. Several settings come in pairs: an effective field
 * that the getters return, and a _user field that Load fills from the file and Save writes back.
 * Public setters assign both fields of a pair, and Load copies each user value into its effective
 * twin. Short and long breaks each keep their sounds, visuals and notification settings in a
 * BreakConfig. Init must run before Load, Save or any profile method, because it creates the
 * XMLConfig they all use. Named profiles are stored in the same XMLConfig; LoadProfile reads them
 * and SaveProfile writes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace EyesRelax {
   /// <summary>
   /// The constructor sets built-in defaults and Load then replaces them with stored values.
   /// Callers read and change settings through the properties, and Save persists them.
   /// </summary>
   class EyesRelaxConfig
   {
      /// <summary>
      /// Assigned only by Init and null until then. Load, Save and every profile method dereference
      /// it, so Init must have run first.
      /// </summary>
      XMLConfig userXmlConfig;
      /// <summary>
      /// Fallback break length that Load uses when the user break time is still zero after its
      /// one-time multiplication by 60.
      /// </summary>
      private const decimal _defaultBreakTime = 60;
      /// <summary>
      /// Plain public fields with no user twin. Save and Load store them under the keys Top and
      /// Left.
      /// </summary>
      public int top;
      public int left;
      /// <summary>
      /// The forcibleMode getter combines this flag with _userForcibleMode by OR. At the end of
      /// Load it is set equal to the user flag.
      /// </summary>
      private bool _forcibleMode;
      private bool _userForcibleMode;
      private bool _disableTaskManager;
      private bool _userDisableTaskManager;
      private decimal _breakTime;
      private decimal _userBreakTime;
      /// <summary>
      /// Both work-time fields start at 13. Load passes the current value to GetSetting as the
      /// fallback for userWorkTime.
      /// </summary>
      private decimal _workTime = 13;
      private decimal _userWorkTime = 13;
      private TrayActions _trayDblClickAction = TrayActions.Enable;
      private bool _trayIconProgress = true;
      private bool _enableCancelButton = true;
      /// <summary>
      /// The password and its user copy both start empty. The setter and Load keep them equal.
      /// </summary>
      private string _password = "";
      private string _userPassword = "";
      private bool _enabled = true;
      private bool _activityTracking = true;
      private string _breakStartCustomAction = "";
      private string _language = "";
      private string _debugFile = "";
      /// <summary>
      /// Persisted under userBreakType by Load and Save. The effective short-break type lives in
      /// _breakConfig.breakType.
      /// </summary>
      private BreakTypes _userBreakType = BreakTypes.BreakDialog;
      /// <summary>
      /// The long-break length and frequency start at 300 and 3, in both the effective and the user
      /// fields.
      /// </summary>
      private decimal _longBreakTime = 300;
      private decimal _userLongBreakTime = 300;
      private decimal _longBreakFreq = 3;
      private decimal _userLongBreakFreq = 3;
      /// <summary>
      /// Load and LoadProfile pass -1 as the fallback for each coordinate instead of the current
      /// location.
      /// </summary>
      private Point _alertDialogLocation;
      /// <summary>
      /// Settings for short breaks (_breakConfig) and long breaks (_longBreakConfig). The
      /// constructor fills both, and Load, LoadProfile and the two config properties change them.
      /// </summary>
      private BreakConfig _breakConfig;
      private BreakConfig _longBreakConfig;
      private BreakTypes _userLongBreakType = BreakTypes.BlankScreen;
      private bool _longBreakEnabled;
      private bool _userLongBreakEnabled;
      /// <summary>
      /// Starts at -1. Load passes the current value as the fallback, so without a stored key it
      /// stays -1.
      /// </summary>
      private int _lastBreak_secondsLeft = -1;
      private int _lastBreak_shortBreaksCounter;
      /// <summary>
      /// The two lastBreak setters stamp this with DateTime.Now. Load restores it from the file
      /// with DateTime.MinValue as the fallback.
      /// </summary>
      private DateTime _lastBreak_dateTime;
      private string _removeFilePath = "";
      /// <summary>
      /// The forcibleMode setter sets this to true, and nothing in this class clears it.
      /// </summary>
      private bool forcibleModeChanged;
      /// <summary>
      /// Guards the multiplication by 60 in Load, so repeated Load calls on one instance scale
      /// _userBreakTime only once.
      /// </summary>
      private bool timeConverted;

      /// <summary>
      /// Fills both BreakConfig values with defaults: a break dialog, notification time 30,
      /// slideshow speed 10, a black blank screen, all three sounds enabled and volume 1000.
      /// </summary>
      public EyesRelaxConfig() {
         _breakConfig.breakType = BreakTypes.BreakDialog;
         _breakConfig.notificationTime = 30;
         _breakConfig.notifyAboutTheBreak = true;
         _breakConfig.imagePath = "";
         _breakConfig.slideshowDirectory = "";
         _breakConfig.slideshowSpeed = 10;
         _breakConfig.blankScreenColor = Color.Black;
         _breakConfig.breakNotificationSound.enabled = true;
         // The sound paths start from the directory of the running assembly and are joined with a
         // literal backslash. The defaults therefore point into a sounds folder next to the
         // executable.
         String path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
         _breakConfig.breakNotificationSound.path = path + "\\sounds\\gling.mp3";
         _breakConfig.breakStartSound.enabled = true;
         _breakConfig.breakStartSound.path = path + "\\sounds\\gong.mp3";
         _breakConfig.breakEndSound.enabled = true;
         _breakConfig.breakEndSound.path = path + "\\sounds\\diamond.mp3";
         _breakConfig.volume = 1000;
         // The long-break configuration is seeded from the short-break one. Its break type is then
         // switched to BlankScreen, which matches the default of _userLongBreakType.
         _longBreakConfig = _breakConfig;
         _longBreakConfig.breakType = BreakTypes.BlankScreen;
      }

      /// <summary>
      /// Writing this or lastBreak_shortBreaksCounter also stamps _lastBreak_dateTime with
      /// DateTime.Now. lastBreak_dateTime therefore tells when either value last changed through a
      /// property. Load writes the fields directly and restores the stored time instead.
      /// </summary>
      public int lastBreak_secondsLeft {
         get {
            return _lastBreak_secondsLeft;
         }
         set {
            _lastBreak_secondsLeft = value;
            _lastBreak_dateTime = DateTime.Now;
         }
      }

      public int lastBreak_shortBreaksCounter {
         get {
            return _lastBreak_shortBreaksCounter;
         }
         set {
            _lastBreak_shortBreaksCounter = value;
            _lastBreak_dateTime = DateTime.Now;
         }
      }
      /// <summary>
      /// Read-only. Only the two lastBreak setters and Load change the underlying field.
      /// </summary>
      public DateTime lastBreak_dateTime {
         get {
            return _lastBreak_dateTime;
         }
      }

      /// <summary>
      /// The setter keeps every member of the new value. While forcibleMode is on, it puts back the
      /// previous break type. Example: forcible mode is on with type BlankScreen, and a caller
      /// assigns a config whose type is BreakDialog; the stored config keeps BlankScreen and
      /// _userBreakType is untouched. While forcible mode is off, the new type also becomes
      /// _userBreakType, the value that Save persists.
      /// </summary>
      public BreakConfig breakConfig {
         get {
            return _breakConfig;
         }    
         set {
            // Captured before the assignment on the next line overwrites it, so that the
            // forcible-mode branch can restore it.
            BreakTypes breakType = _breakConfig.breakType;
            _breakConfig = value;
            // Do not change the break type while in forcible mode if changes were not initiated by the config file
            if (!forcibleMode) { 
               _userBreakType = _breakConfig.breakType;
            } else {
               _breakConfig.breakType = breakType;
            }
         }
      }

      public Point alertDialogLocation {
         get {
            return _alertDialogLocation;
         }    
         set {
            _alertDialogLocation = value;
         }
      }

      public String breakStartCustomAction {
         get {
            return _breakStartCustomAction;
         }
         set {
            _breakStartCustomAction = value;
         }
      }
      public String debugFile {
         get {
            return _debugFile;
         }
         set {
            _debugFile = value;
         }
      }
      /// <summary>
      /// Follows the same rule as breakConfig for the long-break type. While forcibleMode is on,
      /// the previous long-break type survives the assignment; otherwise the new type becomes
      /// _userLongBreakType.
      /// </summary>
      public BreakConfig longBreakConfig {
         get {
            return _longBreakConfig;
         }
         set {
            BreakTypes breakType = _longBreakConfig.breakType;
            _longBreakConfig = value;
            if (!forcibleMode) {
               _userLongBreakType = _longBreakConfig.breakType;
            } else {
               _longBreakConfig.breakType = breakType;
            }
         }
      }

      public TrayActions trayDblClickAction {
         get {
            return _trayDblClickAction;
         }
         set {
            _trayDblClickAction = value;
         }
      }

      public String removeFilePath {
         get {
            return _removeFilePath;
         }
         set {
            _removeFilePath = value;
         }
      }

      /// <summary>
      /// The getter returns true if either flag is set. The setter assigns the same value to both
      /// flags, so setting false always reads back false afterwards. It also sets
      /// forcibleModeChanged to true.
      /// </summary>
      public bool forcibleMode {
         get {
            return _forcibleMode || _userForcibleMode;
         }
         set {
            forcibleModeChanged = true;
            _userForcibleMode = _forcibleMode = value;
         }
      }
      /// <summary>
      /// The setter keeps the effective and user copies equal. disableTaskManager, breakTime,
      /// workTime, longBreakTime, longBreakEnabled and longBreakFreq follow the same pattern.
      /// </summary>
      public String password {
         get {
            return _password;
         }
         set {
            _userPassword = _password = value;
         }
      }
      public bool disableTaskManager {
         get {
            return _disableTaskManager;
         }
         set {
            _userDisableTaskManager = _disableTaskManager = value;
         }
      }

      /// <summary>
      /// After Load this holds _userBreakTime as read by GetTimeSetting, which happens after the
      /// one-time multiplication by 60 and the zero check.
      /// </summary>
      public decimal breakTime {
         get {
            return _breakTime;
         }
         set {
            _userBreakTime = _breakTime = value;
         }
      }

      public decimal workTime {
         get {
            return _workTime;
         }
         set {
            _userWorkTime = _workTime = value;
         }
      }

      public bool trayIconProgress {
         get {
            return _trayIconProgress;
         }
         set {
            _trayIconProgress = value;
         }
      }

      public bool enableCancelButton {
         get {
            return _enableCancelButton;
         }
         set {
            _enableCancelButton = value;
         }
      }

      public bool enabled {
         get {
            return _enabled;
         }
         set {
            _enabled = value;
         }
      }

      public bool activityTracking {
         get {
            return _activityTracking;
         }
         set {
            _activityTracking = value;
         }
      }

      public decimal longBreakTime {
         get {
            return _longBreakTime;
         }
         set {
            _userLongBreakTime = _longBreakTime = value;
         }
      }

      public bool longBreakEnabled {
         get {
            return _longBreakEnabled;
         }
         set {
            _userLongBreakEnabled = _longBreakEnabled = value;
         }
      }

      public decimal longBreakFreq {
         get {
            return _longBreakFreq;
         }
         set {
            _userLongBreakFreq = _longBreakFreq = value;
         }
      }
      public String language {
         get {
            return _language;
         }
         set {
            _language = value;
         }
      }
      /// <summary>
      /// Points the XML store at EyesRelax.xml in the directory of the executing assembly. Calling
      /// it again replaces the store object.
      /// </summary>
      public void Init(Form1 f) {
         String path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
         path = Path.Combine(path, "EyesRelax.xml");
         userXmlConfig = new XMLConfig(path);
      }

      /// <summary>
      /// Reads the user settings from the XML store, passing each field's current value as the
      /// fallback, then copies the user values into their effective fields. Load therefore
      /// overwrites values set earlier through properties wherever the file has a key.
      /// </summary>
      public void Load() {
         // Only the first Load scales the existing user break time. Example: breakTime set to 2
         // before that Load becomes 120; if it was never set, 0 stays 0 and the next check turns
         // it into 60. Later Load calls skip the scaling.
         if (!timeConverted) {
            _userBreakTime *= 60;
            timeConverted = true;
         }
         if (_userBreakTime == 0) {
            _userBreakTime = _defaultBreakTime;
         }
         // The user flag is read here but copied into _forcibleMode only at the end of Load. Until
         // then, forcibleMode is already true if the loaded flag is true.
         _userForcibleMode = userXmlConfig.GetSetting("userForcibleMode", _userForcibleMode);
         _userDisableTaskManager = userXmlConfig.GetSetting("userDisableTaskManager", _userDisableTaskManager);
         _userBreakTime = userXmlConfig.GetTimeSetting("userBreakTime", _userBreakTime);
         _userWorkTime = userXmlConfig.GetSetting("userWorkTime", _userWorkTime);
         _breakConfig.notificationTime = userXmlConfig.GetSetting("notifyTime", _breakConfig.notificationTime);
         _breakConfig.notifyAboutTheBreak = userXmlConfig.GetSetting("enableNotify", _breakConfig.notifyAboutTheBreak);
         _trayIconProgress = userXmlConfig.GetSetting("trayIconProgress", _trayIconProgress);
         _enableCancelButton = userXmlConfig.GetSetting("enableCancelButton", _enableCancelButton);
         _activityTracking= userXmlConfig.GetSetting("activityTracking", _activityTracking);
         // Enum settings are stored as int and cast back as they are read.
         _userBreakType = (BreakTypes)userXmlConfig.GetSetting("userBreakType", (int)_userBreakType);
         _breakConfig.imagePath = userXmlConfig.GetSetting("imagePath", _breakConfig.imagePath);
         _breakConfig.slideshowDirectory = userXmlConfig.GetSetting("slideshowPath", _breakConfig.slideshowDirectory);
         _breakConfig.slideshowSpeed = userXmlConfig.GetSetting("slideshowTime", _breakConfig.slideshowSpeed);
         _enabled = userXmlConfig.GetSetting("enabled", _enabled);
         _userPassword = userXmlConfig.GetSetting("userPassword", _userPassword);
         _breakConfig.notificationType = (NotificationTypes)userXmlConfig.GetSetting("notifyType", (int)_breakConfig.notificationType);
         top = userXmlConfig.GetSetting("Top", top);
         left = userXmlConfig.GetSetting("Left", left);
         // The fallback here is the empty string, not the current _removeFilePath, so a missing
         // key clears the path.
         _removeFilePath = userXmlConfig.GetSetting("removeFilePath", "");
         _breakConfig.blankScreenColor = userXmlConfig.GetSetting("blankScreenColor", _breakConfig.blankScreenColor);
         _trayDblClickAction = (TrayActions)userXmlConfig.GetSetting("trayIconDblClickAction", (int)_trayDblClickAction);
         // The effective fields take the user values read above. For password, break time,
         // task-manager flag and work time, the stored effective value equals the stored user
         // value after Load.
         _password = _userPassword;
         _breakTime = _userBreakTime;
         _disableTaskManager = _userDisableTaskManager;
         _workTime = _userWorkTime;
         _breakStartCustomAction = userXmlConfig.GetSetting("breakStartAction", _breakStartCustomAction);
         _debugFile = userXmlConfig.GetSetting("debugFile", _debugFile);
         _language = userXmlConfig.GetSetting("language", _language);
         // Assigned directly rather than through breakConfig, so the forcible-mode guard in that
         // setter does not apply while loading.
         _breakConfig.breakType = _userBreakType;
         _breakConfig.breakNotificationSound.enabled = userXmlConfig.GetSetting("notificationSoundEnabled", _breakConfig.breakNotificationSound.enabled);
         _breakConfig.breakNotificationSound.path = userXmlConfig.GetSetting("notificationSoundPath", _breakConfig.breakNotificationSound.path);
         _breakConfig.breakStartSound.enabled = userXmlConfig.GetSetting("breakStartSoundEnabled", _breakConfig.breakStartSound.enabled);
         _breakConfig.breakStartSound.path = userXmlConfig.GetSetting("breakStartSoundPath", _breakConfig.breakStartSound.path);
         _breakConfig.breakEndSound.enabled = userXmlConfig.GetSetting("breakEndSoundEnabled", _breakConfig.breakEndSound.enabled);
         _breakConfig.breakEndSound.path = userXmlConfig.GetSetting("breakEndSoundPath", _breakConfig.breakEndSound.path);
         _breakConfig.volume = userXmlConfig.GetSetting("soundVolume", _breakConfig.volume);
         // The long-break user values are read first, then copied into the effective fields and
         // into _longBreakConfig.breakType.
         _userLongBreakType = (BreakTypes)userXmlConfig.GetSetting("userLongBreakType", (int)_userLongBreakType);
         _userLongBreakEnabled = userXmlConfig.GetSetting("longBreakEnabled", _userLongBreakEnabled);
         _userLongBreakFreq = userXmlConfig.GetSetting("longBreakFreq", _userLongBreakFreq);
         _userLongBreakTime = userXmlConfig.GetTimeSetting("longBreakTime", _userLongBreakTime);
         _longBreakEnabled = _userLongBreakEnabled;
         _longBreakFreq = _userLongBreakFreq;
         _longBreakTime = _userLongBreakTime;
         _longBreakConfig.breakType = _userLongBreakType;
         _longBreakConfig.notificationTime = userXmlConfig.GetSetting("longNotifyTime", _longBreakConfig.notificationTime);
         _longBreakConfig.notifyAboutTheBreak = userXmlConfig.GetSetting("longEnableNotify", _longBreakConfig.notifyAboutTheBreak);
         _longBreakConfig.imagePath = userXmlConfig.GetSetting("longImagePath", _longBreakConfig.imagePath);
         _longBreakConfig.slideshowDirectory = userXmlConfig.GetSetting("longSlideshowPath", _longBreakConfig.slideshowDirectory);
         _longBreakConfig.slideshowSpeed = userXmlConfig.GetSetting("longSlideshowTime", _longBreakConfig.slideshowSpeed);
         _longBreakConfig.notificationType = (NotificationTypes)userXmlConfig.GetSetting("longNotifyType", (int)_longBreakConfig.notificationType);
         _longBreakConfig.blankScreenColor = userXmlConfig.GetSetting("longBlankScreenColor", _longBreakConfig.blankScreenColor);
         _longBreakConfig.breakNotificationSound.enabled = userXmlConfig.GetSetting("longNotificationSoundEnabled", _longBreakConfig.breakNotificationSound.enabled);
         _longBreakConfig.breakNotificationSound.path = userXmlConfig.GetSetting("longNotificationSoundPath", _longBreakConfig.breakNotificationSound.path);
         _longBreakConfig.breakStartSound.enabled = userXmlConfig.GetSetting("longBreakStartSoundEnabled", _longBreakConfig.breakStartSound.enabled);
         _longBreakConfig.breakStartSound.path = userXmlConfig.GetSetting("longBreakStartSoundPath", _longBreakConfig.breakStartSound.path);
         _longBreakConfig.breakEndSound.enabled = userXmlConfig.GetSetting("longBreakEndSoundEnabled", _longBreakConfig.breakEndSound.enabled);
         _longBreakConfig.breakEndSound.path = userXmlConfig.GetSetting("longBreakEndSoundPath", _longBreakConfig.breakEndSound.path);
         _longBreakConfig.volume = userXmlConfig.GetSetting("longSoundVolume", _longBreakConfig.volume);
         // Each coordinate falls back to -1, so a file without these keys gives (-1, -1)
         // regardless of the current location.
         _alertDialogLocation = new Point(userXmlConfig.GetSetting("alertDialogLocationX", -1), userXmlConfig.GetSetting("alertDialogLocationY", -1));
         // Restored straight into the fields, so the property setters do not overwrite
         // _lastBreak_dateTime with the current time.
         _lastBreak_secondsLeft = userXmlConfig.GetSetting("lastBreak_secondsLeft", _lastBreak_secondsLeft);
         _lastBreak_shortBreaksCounter = userXmlConfig.GetSetting("lastBreak_shortBreaksCounter", _lastBreak_shortBreaksCounter);
         _lastBreak_dateTime = userXmlConfig.GetSetting("lastBreak_dateTime", DateTime.MinValue);

         // A long-break notification time of 0 is replaced by the constructor's default of 30. The
         // short-break notification time gets no such check.
         if (_longBreakConfig.notificationTime == 0) {
            _longBreakConfig.notificationTime = 30;
         }
         // Runs last so that both forcible flags match the loaded userForcibleMode.
         _forcibleMode = _userForcibleMode;
      }

      /// <summary>
      /// For paired settings this writes the user fields, which the setters and Load keep equal to
      /// the effective ones. Long-break enabled, frequency and time are written through their
      /// properties instead. Keys match the ones Load reads, one for one, so renaming a key on only
      /// one side loses that setting on the next load.
      /// </summary>
      public void Save() {
         userXmlConfig.PutSetting("userForcibleMode", _userForcibleMode);
         userXmlConfig.PutSetting("userDisableTaskManager", _userDisableTaskManager);
         // Break times go through PutTimeSetting, the counterpart of the GetTimeSetting call Load
         // uses for the same key.
         userXmlConfig.PutTimeSetting("userBreakTime", _userBreakTime);
         userXmlConfig.PutSetting("userWorkTime", _userWorkTime);
         userXmlConfig.PutSetting("notifyTime", _breakConfig.notificationTime);
         userXmlConfig.PutSetting("enableNotify", _breakConfig.notifyAboutTheBreak);
         userXmlConfig.PutSetting("trayIconProgress", _trayIconProgress);
         userXmlConfig.PutSetting("enableCancelButton", _enableCancelButton);
         userXmlConfig.PutSetting("activityTracking", _activityTracking);
         userXmlConfig.PutSetting("userBreakType", (int)_userBreakType);
         userXmlConfig.PutSetting("imagePath", _breakConfig.imagePath);
         userXmlConfig.PutSetting("slideshowPath", _breakConfig.slideshowDirectory);
         userXmlConfig.PutSetting("slideshowTime", _breakConfig.slideshowSpeed);
         userXmlConfig.PutSetting("enabled", _enabled);
         userXmlConfig.PutSetting("userPassword", _userPassword);
         userXmlConfig.PutSetting("notifyType", (int)_breakConfig.notificationType);
         userXmlConfig.PutSetting("Top", top);
         userXmlConfig.PutSetting("Left", left);
         userXmlConfig.PutSetting("removeFilePath", _removeFilePath);
         userXmlConfig.PutSetting("blankScreenColor", _breakConfig.blankScreenColor);
         userXmlConfig.PutSetting("trayIconDblClickAction", (int)_trayDblClickAction);
         userXmlConfig.PutSetting("notificationSoundEnabled", _breakConfig.breakNotificationSound.enabled);
         userXmlConfig.PutSetting("notificationSoundPath", _breakConfig.breakNotificationSound.path);
         userXmlConfig.PutSetting("breakStartSoundEnabled", _breakConfig.breakStartSound.enabled);
         userXmlConfig.PutSetting("breakStartSoundPath", _breakConfig.breakStartSound.path);
         userXmlConfig.PutSetting("breakEndSoundEnabled", _breakConfig.breakEndSound.enabled);
         userXmlConfig.PutSetting("breakEndSoundPath", _breakConfig.breakEndSound.path);
         userXmlConfig.PutSetting("soundVolume", _breakConfig.volume);
         userXmlConfig.PutSetting("userLongBreakType", (int)_userLongBreakType);
         userXmlConfig.PutSetting("longBreakEnabled", longBreakEnabled);
         userXmlConfig.PutSetting("longBreakFreq", longBreakFreq);
         userXmlConfig.PutTimeSetting("longBreakTime", longBreakTime);
         userXmlConfig.PutSetting("longNotifyTime", _longBreakConfig.notificationTime);
         userXmlConfig.PutSetting("longEnableNotify", _longBreakConfig.notifyAboutTheBreak);
         userXmlConfig.PutSetting("longImagePath", _longBreakConfig.imagePath);
         userXmlConfig.PutSetting("longSlideshowPath", _longBreakConfig.slideshowDirectory);
         userXmlConfig.PutSetting("longSlideshowTime", _longBreakConfig.slideshowSpeed);
         userXmlConfig.PutSetting("longNotifyType", (int)_longBreakConfig.notificationType);
         userXmlConfig.PutSetting("longBlankScreenColor", _longBreakConfig.blankScreenColor);
         userXmlConfig.PutSetting("longNotificationSoundEnabled", _longBreakConfig.breakNotificationSound.enabled);
         userXmlConfig.PutSetting("longNotificationSoundPath", _longBreakConfig.breakNotificationSound.path);
         userXmlConfig.PutSetting("longBreakStartSoundEnabled", _longBreakConfig.breakStartSound.enabled);
         userXmlConfig.PutSetting("longBreakStartSoundPath", _longBreakConfig.breakStartSound.path);
         userXmlConfig.PutSetting("longBreakEndSoundEnabled", _longBreakConfig.breakEndSound.enabled);
         userXmlConfig.PutSetting("longBreakEndSoundPath", _longBreakConfig.breakEndSound.path);
         userXmlConfig.PutSetting("longSoundVolume", _longBreakConfig.volume);
         userXmlConfig.PutSetting("lastBreak_secondsLeft", _lastBreak_secondsLeft);
         userXmlConfig.PutSetting("lastBreak_shortBreaksCounter", _lastBreak_shortBreaksCounter);
         // The timestamp is written as stored and is not refreshed by saving.
         userXmlConfig.PutSetting("lastBreak_dateTime", _lastBreak_dateTime);
         userXmlConfig.PutSetting("breakStartAction", _breakStartCustomAction);
         userXmlConfig.PutSetting("debugFile", _debugFile);
         userXmlConfig.PutSetting("language", _language);
         userXmlConfig.PutSetting("alertDialogLocationX", _alertDialogLocation.X);
         userXmlConfig.PutSetting("alertDialogLocationY", _alertDialogLocation.Y);
         // Called once, after all Put calls.
         userXmlConfig.Save();
      }

      /// <summary>
      /// TestProfiles, GetProfilesNames and ProfileExists pass straight through to the XMLConfig
      /// created by Init.
      /// </summary>
      public void TestProfiles() {
         userXmlConfig.TestProfiles();
      }

      public List<String> GetProfilesNames() {
         return userXmlConfig.GetProfilesNames();
      }

      public bool ProfileExists(String profileName) {
         return userXmlConfig.ProfileExists(profileName);
      }

      /// <summary>
      /// Returns false and changes nothing when the profile is absent. Otherwise it reads each
      /// value with the current setting as the fallback, so a key missing from the profile leaves
      /// that setting unchanged. Paired settings go through their property setters, which updates
      /// both the effective and the user fields. Break types are written straight into the configs
      /// and the user type fields.
      /// </summary>
      public bool LoadProfile(String profileName) {
         if (!ProfileExists(profileName)) {
            return false;
         }
         // Each property read passes the current property value as the fallback, then assigns
         // through the setter.
         disableTaskManager = userXmlConfig.GetProfileSetting(profileName, "disableTaskManager", disableTaskManager);
         breakTime = userXmlConfig.GetProfileTimeSetting(profileName, "breakTime", breakTime);
         workTime = userXmlConfig.GetProfileSetting(profileName, "workTime", workTime);
         _breakConfig.notificationTime = userXmlConfig.GetProfileSetting(profileName, "notifyTime", _breakConfig.notificationTime);
         _breakConfig.notifyAboutTheBreak = userXmlConfig.GetProfileSetting(profileName, "enableNotify", _breakConfig.notifyAboutTheBreak);
         trayIconProgress = userXmlConfig.GetProfileSetting(profileName, "trayIconProgress", trayIconProgress);
         enableCancelButton = userXmlConfig.GetProfileSetting(profileName, "enableCancelButton", enableCancelButton);
         activityTracking = userXmlConfig.GetProfileSetting(profileName, "activityTracking", activityTracking);

         // Set directly rather than through breakConfig, so a profile changes the short-break type
         // even in forcible mode. _userBreakType follows on the next line so that Save persists
         // it.
         _breakConfig.breakType = (BreakTypes)userXmlConfig.GetProfileSetting(profileName, "breakType", (int)_breakConfig.breakType);
         _userBreakType = _breakConfig.breakType;
         _breakConfig.imagePath = userXmlConfig.GetProfileSetting(profileName, "imagePath", _breakConfig.imagePath);
         _breakConfig.slideshowDirectory = userXmlConfig.GetProfileSetting(profileName, "slideshowPath", _breakConfig.slideshowDirectory);
         _breakConfig.slideshowSpeed = userXmlConfig.GetProfileSetting(profileName, "slideshowTime", _breakConfig.slideshowSpeed);
         _breakConfig.notificationType = (NotificationTypes)userXmlConfig.GetProfileSetting(profileName, "notifyType", (int)_breakConfig.notificationType);
         // The key blankScreenColoryType is the same string that SaveProfile writes, so the colour
         // round-trips; changing it on only one side would drop the colour from profiles.
         _breakConfig.blankScreenColor = userXmlConfig.GetProfileSetting(profileName, "blankScreenColoryType", _breakConfig.blankScreenColor);
         trayDblClickAction = (TrayActions)userXmlConfig.GetProfileSetting(profileName, "trayDblClickAction", (int)trayDblClickAction);
         _breakConfig.breakNotificationSound.enabled = userXmlConfig.GetProfileSetting(profileName, "notificationSoundEnabled", _breakConfig.breakNotificationSound.enabled);
         _breakConfig.breakNotificationSound.path = userXmlConfig.GetProfileSetting(profileName, "notificationSoundPath", _breakConfig.breakNotificationSound.path);
         _breakConfig.breakStartSound.enabled = userXmlConfig.GetProfileSetting(profileName, "breakStartSoundEnabled", _breakConfig.breakStartSound.enabled);
         _breakConfig.breakStartSound.path = userXmlConfig.GetProfileSetting(profileName, "breakStartSoundPath", _breakConfig.breakStartSound.path);
         _breakConfig.breakEndSound.enabled = userXmlConfig.GetProfileSetting(profileName, "breakEndSoundEnabled", _breakConfig.breakEndSound.enabled);
         _breakConfig.breakEndSound.path = userXmlConfig.GetProfileSetting(profileName, "breakEndSoundPath", _breakConfig.breakEndSound.path);
         _breakConfig.volume = userXmlConfig.GetProfileSetting(profileName, "soundVolume", _breakConfig.volume);

         // The long-break type is handled like the short one: written directly and mirrored into
         // _userLongBreakType, bypassing the forcible-mode guard.
         _longBreakConfig.breakType = (BreakTypes)userXmlConfig.GetProfileSetting(profileName, "longBreakType", (int)_longBreakConfig.breakType);
         _userLongBreakType = _longBreakConfig.breakType;
         longBreakEnabled = userXmlConfig.GetProfileSetting(profileName, "longBreakEnabled", longBreakEnabled);
         longBreakFreq = userXmlConfig.GetProfileSetting(profileName, "longBreakFreq", longBreakFreq);
         longBreakTime = userXmlConfig.GetProfileTimeSetting(profileName, "longBreakTime", longBreakTime);
         _longBreakConfig.notificationTime = userXmlConfig.GetProfileSetting(profileName, "longNotifyTime", _longBreakConfig.notificationTime);
         _longBreakConfig.notifyAboutTheBreak = userXmlConfig.GetProfileSetting(profileName, "longEnableNotify", _longBreakConfig.notifyAboutTheBreak);
         _longBreakConfig.imagePath = userXmlConfig.GetProfileSetting(profileName, "longImagePath", _longBreakConfig.imagePath);
         _longBreakConfig.slideshowDirectory = userXmlConfig.GetProfileSetting(profileName, "longSlideshowPath", _longBreakConfig.slideshowDirectory);
         _longBreakConfig.slideshowSpeed = userXmlConfig.GetProfileSetting(profileName, "longSlideshowTime", _longBreakConfig.slideshowSpeed);
         _longBreakConfig.notificationType = (NotificationTypes)userXmlConfig.GetProfileSetting(profileName, "longNotifyType", (int)_longBreakConfig.notificationType);
         _longBreakConfig.blankScreenColor = userXmlConfig.GetProfileSetting(profileName, "longBlankScreenColor", _longBreakConfig.blankScreenColor);
         _longBreakConfig.breakNotificationSound.enabled = userXmlConfig.GetProfileSetting(profileName, "longNotificationSoundEnabled", _longBreakConfig.breakNotificationSound.enabled);
         _longBreakConfig.breakNotificationSound.path = userXmlConfig.GetProfileSetting(profileName, "longNotificationSoundPath", _longBreakConfig.breakNotificationSound.path);
         _longBreakConfig.breakStartSound.enabled = userXmlConfig.GetProfileSetting(profileName, "longBreakStartSoundEnabled", _longBreakConfig.breakStartSound.enabled);
         _longBreakConfig.breakStartSound.path = userXmlConfig.GetProfileSetting(profileName, "longBreakStartSoundPath", _longBreakConfig.breakStartSound.path);
         _longBreakConfig.breakEndSound.enabled = userXmlConfig.GetProfileSetting(profileName, "longBreakEndSoundEnabled", _longBreakConfig.breakEndSound.enabled);
         _longBreakConfig.breakEndSound.path = userXmlConfig.GetProfileSetting(profileName, "longBreakEndSoundPath", _longBreakConfig.breakEndSound.path);
         _longBreakConfig.volume = userXmlConfig.GetProfileSetting(profileName, "longSoundVolume", _longBreakConfig.volume);

         // Applies the same replacement of 0 by 30 as Load, after the profile's long-break
         // notification time is read.
         if (_longBreakConfig.notificationTime == 0) {
            _longBreakConfig.notificationTime = 30;
         }

         // Unlike the other profile reads, the location falls back to -1 per coordinate instead of
         // the current location.
         _alertDialogLocation = new Point(userXmlConfig.GetProfileSetting(profileName, "alertDialogLocationX", -1), userXmlConfig.GetProfileSetting(profileName, "alertDialogLocationY", -1));
         _breakStartCustomAction = userXmlConfig.GetProfileSetting(profileName, "breakStartAction", _breakStartCustomAction);
         _debugFile = userXmlConfig.GetProfileSetting(profileName, "debugFile", _debugFile);
         _language = userXmlConfig.GetProfileSetting(profileName, "language", _language);
         return true;
      }

      /// <summary>
      /// Writes the same keys that LoadProfile reads, taking effective values from the properties
      /// or from the two configs. Forcible mode, password, the enabled flag, window position,
      /// last-break state and removeFilePath are not part of a profile, so loading a profile leaves
      /// them as they are.
      /// </summary>
      public void SaveProfile(String profileName) {
         userXmlConfig.PutProfileSetting(profileName, "disableTaskManager", disableTaskManager);
         // Written with PutProfileTimeSetting, the counterpart of the GetProfileTimeSetting call
         // LoadProfile uses for this key and for longBreakTime.
         userXmlConfig.PutProfileTimeSetting(profileName, "breakTime", breakTime);
         userXmlConfig.PutProfileSetting(profileName, "workTime", workTime);
         userXmlConfig.PutProfileSetting(profileName, "notifyTime", _breakConfig.notificationTime);
         userXmlConfig.PutProfileSetting(profileName, "enableNotify", _breakConfig.notifyAboutTheBreak);
         userXmlConfig.PutProfileSetting(profileName, "trayIconProgress", trayIconProgress);
         userXmlConfig.PutProfileSetting(profileName, "enableCancelButton", enableCancelButton);
         userXmlConfig.PutProfileSetting(profileName, "activityTracking", activityTracking);

         userXmlConfig.PutProfileSetting(profileName, "breakType", (int)_breakConfig.breakType);
         userXmlConfig.PutProfileSetting(profileName, "imagePath", _breakConfig.imagePath);
         userXmlConfig.PutProfileSetting(profileName, "slideshowPath", _breakConfig.slideshowDirectory);
         userXmlConfig.PutProfileSetting(profileName, "slideshowTime", _breakConfig.slideshowSpeed);
         userXmlConfig.PutProfileSetting(profileName, "notifyType", (int)_breakConfig.notificationType);
         userXmlConfig.PutProfileSetting(profileName, "blankScreenColoryType", _breakConfig.blankScreenColor);
         userXmlConfig.PutProfileSetting(profileName, "trayDblClickAction", (int)trayDblClickAction);
         userXmlConfig.PutProfileSetting(profileName, "notificationSoundEnabled", _breakConfig.breakNotificationSound.enabled);
         userXmlConfig.PutProfileSetting(profileName, "notificationSoundPath", _breakConfig.breakNotificationSound.path);
         userXmlConfig.PutProfileSetting(profileName, "breakStartSoundEnabled", _breakConfig.breakStartSound.enabled);
         userXmlConfig.PutProfileSetting(profileName, "breakStartSoundPath", _breakConfig.breakStartSound.path);
         userXmlConfig.PutProfileSetting(profileName, "breakEndSoundEnabled", _breakConfig.breakEndSound.enabled);
         userXmlConfig.PutProfileSetting(profileName, "breakEndSoundPath", _breakConfig.breakEndSound.path);
         userXmlConfig.PutProfileSetting(profileName, "soundVolume", _breakConfig.volume);

         userXmlConfig.PutProfileSetting(profileName, "longBreakType", (int)_longBreakConfig.breakType);
         userXmlConfig.PutProfileSetting(profileName, "longBreakEnabled", longBreakEnabled);
         userXmlConfig.PutProfileSetting(profileName, "longBreakFreq", longBreakFreq);
         userXmlConfig.PutProfileTimeSetting(profileName, "longBreakTime", longBreakTime);
         userXmlConfig.PutProfileSetting(profileName, "longNotifyTime", _longBreakConfig.notificationTime);
         userXmlConfig.PutProfileSetting(profileName, "longEnableNotify", _longBreakConfig.notifyAboutTheBreak);
         userXmlConfig.PutProfileSetting(profileName, "longImagePath", _longBreakConfig.imagePath);
         userXmlConfig.PutProfileSetting(profileName, "longSlideshowPath", _longBreakConfig.slideshowDirectory);
         userXmlConfig.PutProfileSetting(profileName, "longSlideshowTime", _longBreakConfig.slideshowSpeed);
         userXmlConfig.PutProfileSetting(profileName, "longNotifyType", (int)_longBreakConfig.notificationType);
         userXmlConfig.PutProfileSetting(profileName, "longBlankScreenColor", _longBreakConfig.blankScreenColor);
         userXmlConfig.PutProfileSetting(profileName, "longNotificationSoundEnabled", _longBreakConfig.breakNotificationSound.enabled);
         userXmlConfig.PutProfileSetting(profileName, "longNotificationSoundPath", _longBreakConfig.breakNotificationSound.path);
         userXmlConfig.PutProfileSetting(profileName, "longBreakStartSoundEnabled", _longBreakConfig.breakStartSound.enabled);
         userXmlConfig.PutProfileSetting(profileName, "longBreakStartSoundPath", _longBreakConfig.breakStartSound.path);
         userXmlConfig.PutProfileSetting(profileName, "longBreakEndSoundEnabled", _longBreakConfig.breakEndSound.enabled);
         userXmlConfig.PutProfileSetting(profileName, "longBreakEndSoundPath", _longBreakConfig.breakEndSound.path);
         userXmlConfig.PutProfileSetting(profileName, "longSoundVolume", _longBreakConfig.volume);


         userXmlConfig.PutProfileSetting(profileName, "alertDialogLocationX", _alertDialogLocation.X);
         userXmlConfig.PutProfileSetting(profileName, "alertDialogLocationY", _alertDialogLocation.Y);
         userXmlConfig.PutProfileSetting(profileName, "breakStartAction", _breakStartCustomAction);
         userXmlConfig.PutProfileSetting(profileName, "debugFile", _debugFile);
         userXmlConfig.PutProfileSetting(profileName, "language", _language);
      }

      /// <summary>
      /// Delegates removal of the named profile to XMLConfig.RemoveProfie.
      /// </summary>
      public void DeleteProfile(String profileName) {
         userXmlConfig.RemoveProfie(profileName);
      }
   }
}
