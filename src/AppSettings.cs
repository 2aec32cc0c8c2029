using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using WordCleaner;

// The run's settings object (lists of the files on the grid, output modes, log hooks) and the store of the
// user's preferences, read and written by SettingKeys name.
public class AppSettings
{
    public delegate void ErrorCallback(string message);

    public delegate void LogLineHandler(string line);

    // Clipboard copy-back: 0 writes the file, 1 copies to the clipboard and only records the path, 2 does both.
    public enum CopyBackMode
    {
        FileOnly,
        ClipboardOnly,
        ClipboardAndFile
    }

    public ErrorCallback _raiseTemplatesEvent;
    public LogLineHandler AddAlertLineToConvertingLog;

    public ArrayList InputFileList = new ArrayList();
    public Hashtable ConversionHistoryFilenames = new Hashtable();
    public ArrayList NewFilesCreated = new ArrayList();
    public ArrayList InputFilesPath = new ArrayList();
    public ArrayList OutputFilesPath = new ArrayList();
    public Hashtable Bools = new Hashtable();
    public ArrayList AllFiles = new ArrayList();
    public ArrayList AllLocalFiles = new ArrayList();
    public Hashtable AllLocalBackupFiles = new Hashtable();
    public Hashtable AllProfilesConversionParametersBeforeSave = new Hashtable();
    public ArrayList mapSourceFilePathToTempFilePath = new ArrayList();
    public ArrayList mapOutputFilePathToTempFilePath = new ArrayList();
    public Hashtable mapTempOutputFileToInitialTempFile = new Hashtable();
    public Hashtable mapTempFilePathToSourceFilePath = new Hashtable();
    public ArrayList FileList = new ArrayList();
    public ArrayList PathList = new ArrayList();
    public ArrayList Text01 = new ArrayList();
    public ArrayList inputPaths = new ArrayList();
    public ArrayList decimalLogoPath = new ArrayList();
    public ArrayList Messages = new ArrayList();
    public ArrayList OutputFiles = new ArrayList();

    public LicenseMode LicenseMode;
    public RegisteredAppType SourceKind;
    public ThreadingMode ThreadingMode = ThreadingMode.Parallel;
    public WCWebService.AppType appType;
    public CopyBackMode clipboardOperation;
    public bool convertersLoaded;
    public bool deleteXmlDoc;
    public string pathToXmlDoc = "";
    public bool OldTemplatesExists;
    public bool FormatConsoleOutput;
    public bool FormatSilent;
    public bool ConsoleOutput;
    public bool Quiet;
    public bool Verbose;
    public bool ThrowErrors;
    public bool ShowMessages = true;
    public int CleanupType;
    public bool IsVariantFile;
    public string VariantPath = "";

    // Template-loading messages go to the log hook the main form sets.
    public ErrorCallback MessageTarget => _raiseTemplatesEvent;

    // The clipboard mode of the current run decides where a converted file goes.
    public CopyBackMode OutputMode => clipboardOperation;

    // Output paths already planned in this session.
    public Hashtable ReservedPaths => ConversionHistoryFilenames;

    private static readonly string PreferencesFile = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordCleaner", "preferences.txt");

    private static Dictionary<string, string> preferences;

    // A stored preference, else its default from the program's config file, else "".
    public static string GetString(string key)
    {
        string value;
        if (Preferences.TryGetValue(key, out value))
        {
            return value;
        }
        return ConfigurationManager.AppSettings[key] ?? "";
    }

    public static bool GetBool(string key)
    {
        bool value;
        return bool.TryParse(GetString(key), out value) && value;
    }

    public static void SetString(string key, string value)
    {
        lock (PreferencesFile)
        {
            Preferences[key] = value ?? "";
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Preferences)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(PreferencesFile, lines);
        }
    }

    public static void SetBool(string key, bool value)
    {
        SetString(key, value.ToString());
    }

    private static Dictionary<string, string> Preferences
    {
        get
        {
            lock (PreferencesFile)
            {
                if (preferences == null)
                {
                    preferences = new Dictionary<string, string>();
                    if (File.Exists(PreferencesFile))
                    {
                        foreach (string line in File.ReadAllLines(PreferencesFile))
                        {
                            int i = line.IndexOf('=');
                            if (i > 0)
                            {
                                preferences[line.Substring(0, i)] = line.Substring(i + 1);
                            }
                        }
                    }
                }
                return preferences;
            }
        }
    }
}
