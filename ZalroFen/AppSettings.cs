/*
 * Keeps the viewer's user preferences in static fields that start at built-in defaults. Load fills
 * them from the current user's registry key and an app-data file, and Save writes them back. Load
 * must run before the properties are read for stored values to take effect, and Save persists
 * whatever the properties hold at that moment. Registry reads go through GetValue, which falls
 * back to the default when a value is missing or stored as another kind. Window positions are
 * handled by WindowLocation, and AddRecentFile keeps the recent-file list most-recent-first and
 * capped at the MRU count.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using ZalroFen.Properties;
using System.IO;
using System.Drawing.Imaging;

namespace ZalroFen
{
    /// <summary>
    /// All state is static, so the whole process shares one set of settings and there is no
    /// instance to create.
    /// </summary>
    class AppSettings
    {
        /// <summary>
        /// Most-recent-first list of file paths. Load appends to it, AddRecentFile reorders and
        /// trims it, and Save writes at most _recentFileCount of them.
        /// </summary>
        static List<string> _recentFiles = new List<string>();
        /// <summary>
        /// Cap on the recent-file list and also the number of numbered MRU registry values Load
        /// reads. Load overwrites it from MRUCount before reading those values.
        /// </summary>
        static int _recentFileCount = 4;
        static int _movieWidth = 320;
        static int _movieHeight = 240;
        static int _movieFrameRate = 15;
        static bool _movieUseWindowSize = false;
        /// <summary>
        /// Empty until Load, which replaces an empty, null or no-longer-existing folder with a
        /// default under the user's documents folder.
        /// </summary>
        static string _screenShotDir = "";
        static string _movieDir = "";
        /// <summary>
        /// Always lower-case when set through ScreenShotFormat. Load assigns it directly, so
        /// ScreenShotImageFormat maps any other stored value to PNG.
        /// </summary>
        static string _screenShotFormat = "png";
        static bool _screenShotUseWindowSize = true;
        static int _screenShotWidth = 640;
        static int _screenShotHeight = 480;
        static int _flyToSpeed = 1000;
        static bool _solidGround = false;
        /// <summary>
        /// Movie-format bytes that this class never interprets, round-tripped through the
        /// MovieFormat file. Null means no stored format, and GetMovieFormat also treats an empty
        /// array as none.
        /// </summary>
        static byte[] _movieSettings = null;
        static bool _showNavigateToolHelp = true;
        static bool _showPickToolHelp = true;
        static bool _showWalkToolHelp = true;
        static bool _showZoomToolHelp = true;
        static bool _showLinkToolHelp = true;
        static bool _showFlyToolHelp = true;
        /// <summary>
        /// Field of view and fog distance are stored in the registry as strings, not DWORDs, so
        /// fractional values survive.
        /// </summary>
        static double _fov = 60;
        static Color _fogColor = Color.White;
        static bool _showFog = false;
        static bool _shadows = false;
        static double _fogDistance = 1000;
        /// <summary>
        /// Each location starts empty, which WindowLocation.Apply treats as leaving the window
        /// where it is.
        /// </summary>
        static WindowLocation _tourControlWindowLoc = new WindowLocation();
        static WindowLocation _movieControlWindowLoc = new WindowLocation();
        static WindowLocation _bookmarkWindowLoc = new WindowLocation();
        static WindowLocation _envWindowLoc = new WindowLocation();
        static WindowLocation _idWindowLoc = new WindowLocation();
        public const string ZALROFEN_REG_KEY = @"Software\Scenario 3D";
        public const string VIEWER_REG_KEY = @"Software\Scenario 3D\Viewer";
        public const string APP_NAME = "Scenario 3D";

        /// <summary>
        /// Recomputed on each access from the roaming application-data folder; it is not created
        /// here, InitFolders does that.
        /// </summary>
        public static string AppDataFolder
        {
            get
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                return Path.Combine(path, "Scenario 3D");
            }
        }

        #region Static Methods
        /// <summary>
        /// Reads settings in four stages whose order matters: the movie-format file, the main
        /// registry values, the two output folders, then the MRU entries. The MRU stage depends on
        /// _recentFileCount read in the second stage. A missing source leaves the field defaults in
        /// place.
        /// </summary>
        public static void Load()
        {
            string filename = Path.Combine(AppDataFolder, "MovieFormat");
            try
            {
                // A missing file leaves _movieSettings as it was, null by default.
                if (File.Exists(filename))
                {
                    FileStream stream = new FileStream(filename, FileMode.Open);
                    if (stream.CanRead)
                    {
                        // The whole file becomes the movie-format buffer, sized from the stream
                        // length and filled by one Read call.
                        _movieSettings = new byte[stream.Length];
                        stream.Read(_movieSettings, 0, _movieSettings.Length);
                    }
                    stream.Close();
                  
                }
            }
            catch (IOException) { }
            try
            {
                // OpenSubKey returns null when the key does not exist, and every field then keeps
                // its default.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(VIEWER_REG_KEY);
                if (key != null)
                {
                    // GetValue returns the supplied default unless the value exists with the
                    // expected kind, so an MRUCount stored as a string still yields 4.
                    _recentFileCount = (int)GetValue(key, "MRUCount", RegistryValueKind.DWord, 4);
                    _flyToSpeed = (int)GetValue(key, "FlyToSpeed", RegistryValueKind.DWord, 1000);
                    // DWORD flags go through Convert.ToBoolean, so any non-zero number reads as
                    // true; Save writes 1 or 0.
                    _solidGround = Convert.ToBoolean(GetValue(key, "SolidGround", RegistryValueKind.DWord, 0));
                    _shadows = Convert.ToBoolean(GetValue(key, "Shadows", RegistryValueKind.DWord, 0));
                    _movieWidth = (int)GetValue(key, "MovieWidth", RegistryValueKind.DWord, 320);
                    _movieHeight = (int)GetValue(key, "MovieHeight", RegistryValueKind.DWord, 240);
                    _movieUseWindowSize = Convert.ToBoolean(GetValue(key, "MovieUseWindowSize", RegistryValueKind.DWord, 1));
                    _movieFrameRate = (int)GetValue(key, "MovieFrameRate", RegistryValueKind.DWord, 15);
                    // A missing folder string reads as empty and is replaced further down with the
                    // default folder.
                    _movieDir = (string)GetValue(key, "MovieFolder", RegistryValueKind.String, "");
                    _screenShotDir = (string)GetValue(key, "ScreenshotFolder", RegistryValueKind.String, "");
                    _screenShotFormat = (string)GetValue(key, "ScreenShotFormat", RegistryValueKind.String, "png");
                    _screenShotUseWindowSize = Convert.ToBoolean(GetValue(key, "ScreenShotUseWindowSize", RegistryValueKind.DWord, 1));
                    _screenShotWidth = (int)GetValue(key, "ScreenShotWidth", RegistryValueKind.DWord, 640);
                    _screenShotHeight = (int)GetValue(key, "ScreenShotHeight", RegistryValueKind.DWord, 480);
                    _showFlyToolHelp = Convert.ToBoolean(GetValue(key, "ShowFlyToolHelp", RegistryValueKind.DWord, 1));
                    _showLinkToolHelp = Convert.ToBoolean(GetValue(key, "ShowLinkToolHelp", RegistryValueKind.DWord, 1));
                    _showNavigateToolHelp = Convert.ToBoolean(GetValue(key, "ShowNavigateToolHelp", RegistryValueKind.DWord, 1));
                    _showPickToolHelp = Convert.ToBoolean(GetValue(key, "ShowSelectToolHelp", RegistryValueKind.DWord, 1));
                    _showWalkToolHelp = Convert.ToBoolean(GetValue(key, "ShowWalkToolHelp", RegistryValueKind.DWord, 1));
                    _showZoomToolHelp = Convert.ToBoolean(GetValue(key, "ShowZoomToolHelp", RegistryValueKind.DWord, 1));
                    double v;
                    // The default passed is the current value's text, so a missing value parses
                    // back to itself, and text that fails to parse leaves the field unchanged.
                    // ToString and TryParse both use the current culture, matching how Save writes
                    // it.
                    if (double.TryParse((string)GetValue(key, "FOV", RegistryValueKind.String, _fov.ToString()), out v))
                        _fov = v;
                    if (double.TryParse((string)GetValue(key, "FogDistance", RegistryValueKind.String, _fogDistance.ToString()),out v))
                        _fogDistance = v;
                    _showFog = Convert.ToBoolean(GetValue(key, "ShowFog", RegistryValueKind.DWord, 0));
                    try
                    {
                        // A malformed colour string throws inside FromHtml and resets the fog to
                        // white; a missing one reads as white.
                        _fogColor = ColorTranslator.FromHtml((string)GetValue(key, "FogColor", RegistryValueKind.String, "White"));
                    }
                    catch { _fogColor = Color.White; }
                    // Each WindowLocation parses its own comma-separated entry; a missing entry
                    // leaves it empty.
                    _movieControlWindowLoc.Load(key, "MovieControls");
                    _tourControlWindowLoc.Load(key, "FlythroughControls");
                    _bookmarkWindowLoc.Load(key, "BookmarkWindow");
                    _envWindowLoc.Load(key, "EnvWindow");
                    _idWindowLoc.Load(key, "IdentifyWindow");
                    key.Close();
                }
            }
            catch (IOException) { }
            // A folder that no longer exists falls back to the default rather than being recreated
            // at the old path.
            try
            {
                if (_screenShotDir == null || !Directory.Exists(_screenShotDir))
                    _screenShotDir = "";
            }
            catch (IOException) { _screenShotDir = ""; }
            if (_screenShotDir == "")
            {
                // The default screenshot folder is a fixed subfolder of the user's documents
                // folder, created here if absent.
                _screenShotDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"ZalroFen\Screenshots");
                if (!Directory.Exists(_screenShotDir))
                    Directory.CreateDirectory(_screenShotDir);
            }
            try
            {
                if (_movieDir == null || !Directory.Exists(_movieDir))
                    _movieDir = "";
            }
            catch (IOException) { _movieDir = ""; }
            // Same fallback as for screenshots, using a Movies subfolder.
            if (_movieDir == "")
            {
                _movieDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"ZalroFen\Movies");
                if (!Directory.Exists(_movieDir))
                    Directory.CreateDirectory(_movieDir);
            }

            // MRU entries live in a child key with one string value per slot, named 0, 1, 2 and so
            // on.
            string subKey = Path.Combine(VIEWER_REG_KEY, "MRU");
            try 
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey);
                if (key != null)
                {
                    // Only slots 0 to _recentFileCount - 1 are read, and empty or missing slots
                    // are skipped so later entries close the gap. For example, slots 0 and 2 set
                    // with a count of 4 give a two-item list.
                    for (int i = 0; i < _recentFileCount; i++)
                    {
                        string name = i.ToString();
                        string val = Convert.ToString(key.GetValue(name, null));
                        if (!string.IsNullOrEmpty(val))
                            _recentFiles.Add(val);
                    }
                    key.Close();
                }
            }
            catch (System.Security.SecurityException){}
			catch (ObjectDisposedException) {}

        }

		/// <summary>
        /// Saves this instance.
        /// </summary>
        public static void Save()
        {
            // A null buffer means no format was loaded or set, so the file is left alone.
            // FileMode.Create replaces any existing file. If AppDataFolder does not exist the open
            // fails and the error is swallowed, so InitFolders must have created it for the format
            // to be kept.
            if (_movieSettings != null)
            {
                string filename = Path.Combine(AppDataFolder, "MovieFormat");
                try
                {
                    using (FileStream stream = new FileStream(filename, FileMode.Create))
                    {
                        if (stream.CanWrite)
                            stream.Write(_movieSettings, 0, _movieSettings.Length);
                        stream.Close();
                    }
                }
                catch (Exception) { }
            }

            try
            {
                // CreateSubKey opens the key or creates it, so saving also works when no earlier
                // settings exist.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(VIEWER_REG_KEY);
                if (key != null)
                {
                    key.SetValue("MRUCount", _recentFileCount, RegistryValueKind.DWord);
                    key.SetValue("MovieWidth", _movieWidth, RegistryValueKind.DWord);
                    key.SetValue("MovieHeight", _movieHeight, RegistryValueKind.DWord);
                    // Flags are written as DWORD 1 or 0 so Load's Convert.ToBoolean reads them
                    // back.
                    key.SetValue("MovieUseWindowSize", Convert.ToInt32(_movieUseWindowSize), RegistryValueKind.DWord);
                    key.SetValue("MovieFrameRate", _movieFrameRate, RegistryValueKind.DWord);
                    key.SetValue("MovieFolder", _movieDir, RegistryValueKind.String);
                    key.SetValue("FlyToSpeed", _flyToSpeed, RegistryValueKind.DWord);
                    key.SetValue("ScreenshotFolder", _screenShotDir, RegistryValueKind.String);
                    key.SetValue("ScreenShotFormat", _screenShotFormat, RegistryValueKind.String);
                    key.SetValue("ScreenShotUseWindowSize", Convert.ToInt32(_screenShotUseWindowSize), RegistryValueKind.DWord);
                    key.SetValue("ScreenShotWidth", _screenShotWidth, RegistryValueKind.DWord);
                    key.SetValue("ScreenShotHeight", _screenShotHeight, RegistryValueKind.DWord);
                    key.SetValue("SolidGround", _solidGround ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("ShowFlyToolHelp", _showFlyToolHelp ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("ShowLinkToolHelp", _showLinkToolHelp ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("ShowNavigateToolHelp", _showNavigateToolHelp ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("ShowSelectToolHelp", _showPickToolHelp ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("ShowWalkToolHelp", _showWalkToolHelp ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("ShowZoomToolHelp", _showZoomToolHelp ? 1 : 0, RegistryValueKind.DWord);
                    key.SetValue("Shadows", _shadows ? 1 : 0, RegistryValueKind.DWord);
                    // Written as culture-formatted text that Load parses with TryParse; for
                    // example, 60 is stored as "60".
                    key.SetValue("FOV", _fov.ToString(), RegistryValueKind.String);
                    key.SetValue("FogDistance", _fogDistance.ToString(), RegistryValueKind.String);
                    key.SetValue("ShowFog", _showFog ? 1 : 0, RegistryValueKind.DWord);
                    // ToHtml produces text that FromHtml accepts in Load, so the fog colour
                    // round-trips.
                    key.SetValue("FogColor", ColorTranslator.ToHtml(_fogColor), RegistryValueKind.String);
                    // These entry names must match the ones used in Load for the positions to be
                    // restored.
                    _tourControlWindowLoc.Save(key, "FlythroughControls");
                    _movieControlWindowLoc.Save(key, "MovieControls");
                    _bookmarkWindowLoc.Save(key, "BookmarkWindow");
                    _envWindowLoc.Save(key, "EnvWindow");
                    _idWindowLoc.Save(key, "IdentifyWindow");
                    key.Close();
                }
            }
            catch (Exception) { }

            string subKey = Path.Combine(VIEWER_REG_KEY, "MRU");
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey);
                if (key != null)
                {
                    // Every old slot is deleted first so a shorter list leaves no stale
                    // higher-numbered entries. For example, six entries saved earlier and three
                    // now would otherwise keep slots 3 to 5.
                    foreach (string name in key.GetValueNames())
                        key.DeleteValue(name, false);
                    // Entries are written from slot 0 and writing stops after _recentFileCount of
                    // them; with a count of 4 and six paths, slots 0 to 3 are written.
                    int index = 0;
                    foreach (string path in _recentFiles)
                    {
                        key.SetValue(index.ToString(), path, RegistryValueKind.String);
                        index++;
                        if (index >= _recentFileCount)
                            break;
                    }
                    key.Close();
                }
            }
            catch (Exception) { }
           
        }

        /// <summary>
        /// Returns the stored value only when it exists and its registry kind equals valueKind;
        /// otherwise it returns defaultValue, so a value written with another type is ignored
        /// rather than cast. The caller still casts the result, so defaultValue must have the type
        /// the caller expects.
        /// </summary>
        static object GetValue(RegistryKey key, string name, RegistryValueKind valueKind, object defaultValue)
        {
            object val = key.GetValue(name, null);
            if (val == null || key.GetValueKind(name) != valueKind)
                return defaultValue;
            return val;
        }

        /// <summary>
        /// Creates the movie, screenshot and app-data folders if absent, ignoring any failure. If
        /// this runs before Load, the two output folders are still empty strings, CreateDirectory
        /// throws on them, and that error is swallowed.
        /// </summary>
        public static void InitFolders()
        {
            if (!Directory.Exists(_movieDir))
            {
                try { Directory.CreateDirectory(_movieDir); }
                catch (Exception) { }
            }
            if (!Directory.Exists(_screenShotDir))
            {
                try { Directory.CreateDirectory(_screenShotDir); }
                catch (Exception) { }
            }
            if (!Directory.Exists(AppDataFolder))
            {
				try { Directory.CreateDirectory(AppDataFolder); }
				catch (Exception) { }
			}
        }
        #endregion Static Methods

        #region Static Properties
        public static double FogDistance
        {
            get { return _fogDistance; }
            set { _fogDistance = value; }
        }
        public static double FOV
        {
            get { return _fov; }
            set { _fov = value; }
        }
        public static bool ShowFog
        {
            get { return _showFog; }
            set { _showFog = value; }
        }
        public static Color FogColor
        {
            get { return _fogColor; }
            set { _fogColor = value; }
        }
        public static int FlyToSpeed
        {
            get { return _flyToSpeed; }
            set { _flyToSpeed = value; }
        }
        public static bool SolidGround
        {
            get { return _solidGround; }
            set { _solidGround = value; }
        }
        public static bool Shadows
        {
            get { return _shadows; }
            set { _shadows = value; }
        }
        #region Recent Files
        /// <summary>
        /// Gets the recent files.
        /// </summary>
        /// <value>The recent files.</value>
        public static ICollection<string> RecentFiles
        {
            // Returns the list itself, not a copy, so changes made through the collection alter
            // what Save writes.
            get { return _recentFiles; }
        }

        /// <summary>
        /// Adds the recent file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public static void AddRecentFile(string filename)
        {
            // Moves or adds filename to the front, matching existing entries case-insensitively by
            // lower-casing, then trims from the end to _recentFileCount. With a count of 4 and [a,
            // b, c, d], adding "B" gives [B, a, c, d]; adding e then gives [e, B, a, c]. The new
            // spelling replaces the old one, and filename must not be null.
            string itemToRemove = null;
            foreach (string f in _recentFiles)
            {
                if (f.ToLower() == filename.ToLower())
                {
                    itemToRemove = f;
                    break;
                }
            }
            if (itemToRemove != null)
                _recentFiles.Remove(itemToRemove);
            _recentFiles.Insert(0, filename);
            while (_recentFiles.Count > _recentFileCount)
                _recentFiles.RemoveAt(_recentFiles.Count - 1);
        }
        #endregion Recent Files

        #region Movie Settings
        public static bool MovieUseWindowSize
        {
            get { return _movieUseWindowSize; }
            set { _movieUseWindowSize = value; }
        }
        public static int MovieWidth
        {
            get { return _movieWidth; }
            set { _movieWidth = value; }
        }
        public static int MovieHeight
        {
            get { return _movieHeight; }
            set { _movieHeight = value; }
        }
        public static int MovieFrameRate
        {
            get { return _movieFrameRate; }
            set { _movieFrameRate = value; }
        }
        public static string MovieFolder
        {
            get { return _movieDir; }
            set { _movieDir = value; }
        }
        #endregion Movie Setting

        #region Screen Shot Settings
        public static string ScreenShotFolder
        {
            get { return _screenShotDir; }
            set { _screenShotDir = value; }
        }
        public static string ScreenShotFormat
        {
            get { return _screenShotFormat; }
            set 
            {
                // Accepts only these four extensions, in any case, and stores them lower-cased.
                // Anything else throws ArgumentException, and null fails at ToLower.
                switch (value.ToLower())
                {
                    case "png":
                    case "bmp":
                    case "jpg":
                    case "tif":
                        _screenShotFormat = value.ToLower();
                        break;
                    default:
                        throw new ArgumentException("Invalid image format");
                }
            }
        }
        public static ImageFormat ScreenShotImageFormat
        {
            get
            {
                // Maps the stored extension to a System.Drawing image format; any other value,
                // which Load can supply from the registry, falls back to PNG.
                switch (_screenShotFormat)
                {
                    case "png":
                        return ImageFormat.Png;
                    case "bmp":
                        return ImageFormat.Bmp;
                    case "jpg":
                        return ImageFormat.Jpeg;
                    case "tif":
                        return ImageFormat.Tiff;
                }
                return ImageFormat.Png;
            }
        }
        public static bool ScreenShotUseWindowSize
        {
            get { return _screenShotUseWindowSize; }
            set { _screenShotUseWindowSize = value; }
        }
        public static int ScreenShotWidth
        {
            get { return _screenShotWidth; }
            set { _screenShotWidth = value; }
        }
        public static int ScreenShotHeight
        {
            get { return _screenShotHeight; }
            set { _screenShotHeight = value; }
        }
        #endregion Screenshot Settings

        #region Movie Format
        public static MemoryIStream GetMovieFormat()
        {
            // Returns null when there is no format or the buffer is empty, otherwise a
            // MemoryIStream built over the stored bytes.
            if (_movieSettings == null || _movieSettings.Length == 0)
                return null;
            return new MemoryIStream(_movieSettings);
        }
        /// <summary>
        /// Sets the movie format.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public static void SetMovieFormat(MemoryIStream stream)
        {
            // Reset runs before the reader is taken. The buffer is then sized to the full length
            // of InnerStream and filled with one Read, replacing any previous format.
            stream.Reset();
            BinaryReader reader = stream.GetReader();

            _movieSettings = new byte[stream.InnerStream.Length];
            reader.Read(_movieSettings, 0, _movieSettings.Length);
        }
        /// <summary>
        /// Gets the name of the movie compressor being used.
        /// </summary>
        /// <value>The name of the movie compressor.</value>
        public static string MovieCompressorName
        {
            get
            {
                // Needs at least 256 bytes. The first 256 are decoded as UTF-16, giving a
                // 128-character string that keeps any trailing null characters; shorter or missing
                // data yields an empty string.
                if (_movieSettings != null && _movieSettings.Length >= 256)
                    return Encoding.Unicode.GetString(_movieSettings, 0, 256);
                return "";
            }
        }
        #endregion Movie Format
        #region Window Locations
        /// <summary>
        /// Setters replace the shared object, and Save writes whichever object is current at that
        /// time.
        /// </summary>
        public static WindowLocation TourControlWindowLocation
        {
            get { return _tourControlWindowLoc; }
            set { _tourControlWindowLoc = value; }
        }
        public static WindowLocation MovieControlWindowLocation
        {
            get { return _movieControlWindowLoc; }
            set { _movieControlWindowLoc = value; }
        }
        public static WindowLocation BookmarkWindowLocation
        {
            get { return _bookmarkWindowLoc; }
            set { _bookmarkWindowLoc = value; }
        }
        public static WindowLocation EnvironmentWindowLocation
        {
            get { return _envWindowLoc; }
            set { _envWindowLoc = value; }
        }
        public static WindowLocation IdentifyWindowLocation
        {
            get { return _idWindowLoc; }
            set { _idWindowLoc = value; }
        }
        #endregion Window Locations
        #region Help Settings
        /// <summary>
        /// Each help flag is persisted as a DWORD; note that ShowPickToolHelp is stored under the
        /// ShowSelectToolHelp registry name.
        /// </summary>
        public static bool ShowFlyToolHelp
        {
            get { return _showFlyToolHelp; }
            set { _showFlyToolHelp = value; }
        }
        public static bool ShowLinkToolHelp
        {
            get { return _showLinkToolHelp; }
            set { _showLinkToolHelp = value; }
        }
        public static bool ShowNavigateToolHelp
        {
            get { return _showNavigateToolHelp; }
            set { _showNavigateToolHelp = value; }
        }
        public static bool ShowPickToolHelp
        {
            get { return _showPickToolHelp; }
            set { _showPickToolHelp = value; }
        }
        public static bool ShowWalkToolHelp
        {
            get { return _showWalkToolHelp; }
            set { _showWalkToolHelp = value; }
        }
        public static bool ShowZoomToolHelp
        {
            get { return _showZoomToolHelp; }
            set { _showZoomToolHelp = value; }
        }
        #endregion Help Settings;

        #endregion Static Properties
    }
}
