/*
 * Keeps the program's settings and its interface texts as static state backed by XML files. Config
 * moves four strings between its static fields and Config.xml in the settings directory, and it
 * writes defaults when that file is missing or unreadable. Its Language value is the base name of
 * the language file that Lng reads. Lng holds built-in German and English texts and writes them as
 * lng_German.xml and lng_English.xml when those are absent. It loads the chosen file into a
 * key-to-text table served by GetValue and fills gaps from the built-in texts. Config.Language
 * should be set before Lng.Load runs, since ReadLng builds its path from it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DE.Oneshell;
using System.Windows.Forms;
using System.Collections.Generic;

namespace InsideSearch
{
    /// <summary>
    /// The four public static fields are the in-memory copy of Config.xml: Load and Read fill them
    /// from the file, CreateStandard sets defaults, and CreateNew writes them back.
    /// </summary>
    public class Config
    {
        public static string OpenPorgram = string.Empty;
        public static string OpenProgramParams = string.Empty;
        /// <summary>
        /// Defaults to a folder named InsideSearch under the user profile; see CreateStandard for
        /// how the path is built.
        /// </summary>
        public static string SearchConfigDirectory = string.Empty;
        /// <summary>
        /// Unlike the other three fields this starts as null, not empty. It holds a language file
        /// base name such as lng_German, which Lng.ReadLng turns into a path.
        /// </summary>
        public static string Language;

        /// <summary>
        /// Call once at start-up, before anything reads the fields. The directory must exist first
        /// because CreateStandard and Read both build the path of Config.xml inside it.
        /// </summary>
        public static void Load()
        {
            if (!Root.SettingsDirectory.Exists) // Verzeichnis Settings erstellen (sofern noch nicht vorhanden)
                Root.SettingsDirectory.Create();

            // A fresh install gets defaults. An existing file is read, and Read itself falls back
            // to CreateStandard on any failure, so a corrupt file is replaced by defaults and does
            // not stop start-up.
            if (!File.Exists(Root.SettingsDirectory.FullName + Path.DirectorySeparatorChar + "Config.xml")) // Standardkonfigurationsdatei erstellen (sofern noch nicht vorhanden)
                CreateStandard();
            else
                Read();
        }

        /// <summary>
        /// Sets the default values in the static fields and writes them to Config.xml, replacing
        /// any existing file. The fields are assigned before the file is opened, so the defaults
        /// stay in effect in memory even when writing fails. Any exception is caught and dropped,
        /// and the caller is not told.
        /// </summary>
        public static void CreateStandard()
        {
            try
            {
                ConfigSettings cs = new ConfigSettings();
                // Each chained assignment gives the static field and the object to be written the
                // same value. lng_German matches the base name of the German language file that
                // Lng.Load creates.
                Language = cs.Language = "lng_German";
                OpenPorgram = cs.OpenPorgram = "";
                OpenProgramParams = cs.OpenProgramParams = "";
                cs.SearchConfigDirectory = SearchConfigDirectory = Environment.GetEnvironmentVariable("USERPROFILE") + Path.DirectorySeparatorChar + "InsideSearch";
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConfigSettings));
                // File.CreateText creates Config.xml or truncates an existing one, so earlier
                // content is lost even if serializing then fails.
                StreamWriter streamWriter = File.CreateText(Root.SettingsDirectory.FullName + Path.DirectorySeparatorChar + "Config.xml");
                xmlSerializer.Serialize(streamWriter, cs);
                // Close flushes the buffered XML to disk and releases the file.
                streamWriter.Close();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Copies Config.xml into the static fields. On any error the default settings are written,
        /// as for a missing file. A missing element yields null for that field.
        /// </summary>
        public static void Read()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ConfigSettings));
                ConfigSettings cs;
                // The using block closes the reader before the fields are copied. It is also
                // closed before CreateStandard in the catch reopens the same path for writing.
                using (StreamReader reader = File.OpenText(Root.SettingsDirectory.FullName + Path.DirectorySeparatorChar + "Config.xml"))
                {
                    cs = (ConfigSettings)serializer.Deserialize(reader);
                }

                // Fields are copied only after the whole file deserialized. A file that fails to
                // parse therefore leaves the earlier values untouched until CreateStandard
                // overwrites them.
                Language = cs.Language;
                OpenPorgram = cs.OpenPorgram;
                OpenProgramParams = cs.OpenProgramParams;
                SearchConfigDirectory = cs.SearchConfigDirectory;
            }
            catch (Exception e)
            {
                // A parse or IO failure turns into a rewrite with defaults, so any user values in
                // a malformed file are replaced on disk and in memory.
                CreateStandard();
            }
        }

        /// <summary>
        /// Writes the current static field values to Config.xml, replacing the file; it is the save
        /// counterpart of Read. XmlSerializer leaves a null field out of the XML, and Read then
        /// gives null for it again. Exceptions are caught and ignored, so a failed save is silent.
        /// </summary>
        public static void CreateNew()
        {
            try
            {
                ConfigSettings cs = new ConfigSettings();
                cs.Language = Language;
                cs.OpenPorgram = OpenPorgram;
                cs.OpenProgramParams = OpenProgramParams;
                cs.SearchConfigDirectory = SearchConfigDirectory;
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ConfigSettings));
                StreamWriter streamWriter = File.CreateText(Root.SettingsDirectory.FullName + Path.DirectorySeparatorChar + "Config.xml");
                xmlSerializer.Serialize(streamWriter, cs);
                streamWriter.Close();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Serialization shape of Config.xml. XmlSerializer needs the implicit public parameterless
        /// constructor and maps each public field to an element of the same name. Renaming a field,
        /// including the OpenPorgram spelling, makes existing files read back null for it.
        /// </summary>
        public class ConfigSettings
        {
            public string Language;
            public string OpenPorgram;
            public string OpenProgramParams;
            public string SearchConfigDirectory;
        }
    }

    /// <summary>
    /// Static text table for the interface. LoadLanguages fills the built-in German and English
    /// tables and gives Current the same keys with empty values. ReadLng then fills Current from
    /// the file named by Config.Language, topping up blank entries from a built-in table, and
    /// GetValue answers from Current.
    /// </summary>
    public class Lng
    {
        /// <summary>
        /// Display name from the Name element of the last file ReadLng parsed. CreateCurrentLng
        /// writes it back unchanged when it completes that file.
        /// </summary>
        private static string Name;
        /// <summary>
        /// Built-in texts used to create lng_German.xml and as the fallback when Config.Language is
        /// lng_German. Its key set defines the keys of Current.
        /// </summary>
        private static Dictionary<string, string> German = new Dictionary<string, string>();
        /// <summary>
        /// Must contain every key German has. FillEmptyFields looks up English with Current's keys
        /// for any language other than lng_German, and a missing key throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> English = new Dictionary<string, string>();
        /// <summary>
        /// The key set is fixed by LoadLanguages and later code only replaces values, so whether
        /// GetValue knows a key does not change after start-up.
        /// </summary>
        private static Dictionary<string, string> Current = new Dictionary<string, string>();
        public static List<string> LngKeyValuePair;

        /// <summary>
        /// Run once, after Config.Load. A second call would make LoadLanguages add keys that
        /// already exist, and Dictionary.Add throws ArgumentException on that.
        /// </summary>
        public static void Load()
        {
            if (!Root.LanguageDirectory.Exists) // Verzeichnis Languages erstellen (sofern noch nicht vorhanden)
                Root.LanguageDirectory.Create();

            // Must come before the file creation and ReadLng below, which index German, English
            // and Current by key.
            LoadLanguages();

            // Only missing files are created, so edits a user made to either file are kept across
            // starts.
            if (!File.Exists(Root.LanguageDirectory.FullName + Path.DirectorySeparatorChar + "lng_German.xml")) // Deutsche Sprachdatei erstellen (sofern noch nicht vorhanden)
                CreateGermanLng();

            if (!File.Exists(Root.LanguageDirectory.FullName + Path.DirectorySeparatorChar + "lng_English.xml")) // Englische Sprachdatei erstellen (sofern noch nicht vorhanden)
                CreateEnglishLng();

            // Fallback chain: the chosen language first, then German from disk, then German
            // rewritten from the built-in table and read again. Config.Language is changed only in
            // memory here; Config.xml is not rewritten by this method.
            if (!ReadLng()) // ausgewählte Sprache einlesen
            {
                Config.Language = "lng_German";
                if (!ReadLng())
                {
                    CreateGermanLng();
                    // The result of this last read is not checked. If it fails too, Current keeps
                    // the empty values from LoadLanguages and GetValue returns empty strings.
                    ReadLng();
                }
            }
        }

        /// <summary>
        /// Fills the two built-in tables with the same keys and then seeds Current with German's
        /// keys and empty values. Adding a text means adding its key to both tables here, a field
        /// to LngStruct, and a line to CreateGermanLng, CreateEnglishLng, CreateCurrentLng and
        /// ReadLng. Files written before that change lack the element and read back null for it,
        /// and FillEmptyFields then fills them and rewrites them.
        /// </summary>
        private static void LoadLanguages()
        {
            German.Add("MainLanguage", "Sprache");
            German.Add("MainFile", "Datei");
            German.Add("MainSettings", "Einstellungen");
            German.Add("MainExtras", "Extras");
            German.Add("MainHelp", "Hilfe");
            German.Add("MainClose", "Beenden");
            // MainAbout, InfoAbout and UpdateInformationNew carry a {0} placeholder. GetValue
            // returns the text as stored, without formatting it.
            German.Add("MainAbout", "Über {0}");
            German.Add("MainUpdate", "Suche nach Aktualisierungen");
            
            German.Add("InfoAbout", "Info über {0}");

            German.Add("UpdateDownload", "Herunterladen");
            German.Add("UpdateWhatIsNew", "Was ist neu?");
            German.Add("UpdateAbort", "Abbrechen");
            German.Add("UpdateOk", "OK");
            German.Add("UpdateTitle", "Information");
            German.Add("UpdateInformationNew", "Die neue Version {0} wurde veröffentlicht.");
            German.Add("UpdateInformationNotNew", "Ihre Version ist aktuell.");
            German.Add("UpdateInformationError", "Fehler bei der Überprüfung");
            // These two are a single space rather than empty. FillEmptyFields also leaves these
            // two keys alone when a file has them blank.
            German.Add("UpdateExtendedInformationNew", " ");
            German.Add("UpdateExtendedInformationNotNew", " ");
            German.Add("UpdateExtendedInformationError", "Versuchen Sie es zu einen späteren Zeitpunkt noch einmal");

            German.Add("MainSave", "Speichern");
            German.Add("MainOpen", "Öffnen");
            German.Add("MainSearchParameters", "Suchparameter");
            German.Add("MainExcludeDirectories", "Verzeichnisse ausschließen");
            German.Add("MainIncludeFiles", "Dateien einschließen");
            German.Add("MainExcludeFiles", "Dateien ausschließen");
            German.Add("MainFileSize", "Dateigröße");
            German.Add("MainFrom", "Von:");
            German.Add("MainTo", "Bis:");
            German.Add("MainKeyword", "Suchwort");
            German.Add("MainAction", "Aktion");
            German.Add("MainStartSearch", "Suche starten");
            German.Add("MainSelectDirectory", "Verzeichnis auswählen");
            German.Add("MainHint", "Hinweis");
            German.Add("MainEnterAStartingDirectory", "Geben Sie ein Startverzeichnis an");
            German.Add("MainEnterASearchTerm", "Geben Sie ein Suchwort an");

            German.Add("SettingsSettings", "Einstellungen");
            German.Add("SettingsOpenWith", "Öffnen mit");
            German.Add("SettingsProgram", "Programm");
            German.Add("SettingsParameter", "Parameter (z.B. -e \"%file%\") %file% = Platzhalter für gefundene Dateien");
            German.Add("SettingsSaveSettings", "Einstellungen speichern unter ...");
            German.Add("SettingsSelectProgram", "Programm auswählen");
            German.Add("SettingsSelectDirectory", "Verzeichnis auswählen");
            German.Add("SettingsOk", "OK");
            German.Add("SettingsAbort", "Abort");

            German.Add("ResultSearchResultOf", "Suchergebnis von");
            German.Add("ResultProgress", "Fortschritt");
            German.Add("ResultAbort", "Abbrechen");
            German.Add("ResultOpenFilesFound", "Gefundene Dateien öffnen");
            German.Add("ResultError", "Fehler");
            German.Add("ResultOpenFilesFoundError", "Gehen Sie bitte in die Einstellungen, geben Sie ein Programm an und befüllen den Paramter bereich.");
            
            // Same keys as the German block above. A key present here but absent from German would
            // never reach Current, since Current copies German's keys only.
            English.Add("MainLanguage", "Language");
            English.Add("MainFile", "File");
            English.Add("MainSettings", "Settings");
            English.Add("MainExtras", "Extras");
            English.Add("MainHelp", "Help");
            English.Add("MainClose", "Close");
            English.Add("MainAbout", "About {0}");
            English.Add("MainUpdate", "Search for updates");
            
            English.Add("InfoAbout", "About {0}");

            English.Add("UpdateDownload", "Download");
            English.Add("UpdateWhatIsNew", "What's New?");
            English.Add("UpdateAbort", "Cancel");
            English.Add("UpdateOk", "OK");
            English.Add("UpdateTitle", "Information");
            English.Add("UpdateInformationNew", "New version {0} was released.");
            English.Add("UpdateInformationNotNew", "Your version is up-to-data.");
            English.Add("UpdateInformationError", "Validation error");
            English.Add("UpdateExtendedInformationNew", " ");
            English.Add("UpdateExtendedInformationNotNew", " ");
            English.Add("UpdateExtendedInformationError", "Please try again later");
            
            English.Add("MainSave", "Save");
            English.Add("MainOpen", "Open");
            English.Add("MainSearchParameters", "Search parameters");
            English.Add("MainExcludeDirectories", "Exclude directories");
            English.Add("MainIncludeFiles", "Include files");
            English.Add("MainExcludeFiles", "Exclude files");
            English.Add("MainFileSize", "File size");
            English.Add("MainFrom", "From");
            English.Add("MainTo", "To");
            English.Add("MainKeyword", "Keyword");
            English.Add("MainAction", "Action");
            English.Add("MainStartSearch", "Start search");
            English.Add("MainSelectDirectory", "Select directory");
            English.Add("MainHint", "Hint");
            English.Add("MainEnterAStartingDirectory", "Enter a starting directory");
            English.Add("MainEnterASearchTerm", "Enter a search term");

            English.Add("SettingsSettings", "Settings");
            English.Add("SettingsOpenWith", "Open with");
            English.Add("SettingsProgram", "Program");
            English.Add("SettingsParameter", "Parameters (e.g. -e \"%file%\") %file% = placeholder for found files");
            English.Add("SettingsSaveSettings", "Save settings");
            English.Add("SettingsSelectProgram", "Select program");
            English.Add("SettingsSelectDirectory", "Select directory");
            English.Add("SettingsOk", "OK");
            English.Add("SettingsAbort", "Abort");
            
            English.Add("ResultSearchResultOf", "Search result of");
            English.Add("ResultProgress", "Progress");
            English.Add("ResultAbort", "Abort");
            English.Add("ResultOpenFilesFound", "Open files found");
            English.Add("ResultError", "Error");
            English.Add("ResultOpenFilesFoundError", "Please go to the settings, specify a program and fill the parameter area.");

            // Current takes its keys from German only, so GetValue knows exactly the German keys.
            // Values start empty until ReadLng succeeds.
            foreach (string key in German.Keys)
                Current.Add(key, string.Empty);
        }

        /// <summary>
        /// Returns the loaded text for key, or a visible marker when the key is unknown:
        /// GetValue("Foo") gives KeyNotExists('Foo'). A known key gives an empty string before
        /// ReadLng succeeds. It can also give null for the two exempt UpdateExtendedInformation
        /// keys when the file lacked them.
        /// </summary>
        public static string GetValue(string key)
        {
            if (!Current.ContainsKey(key)) 
                return "KeyNotExists('" + key + "')";
            else 
                return Current[key];
        }

        /// <summary>
        /// Copies each German text into a LngStruct named Deutsch and serializes it to
        /// lng_German.xml, overwriting any existing file. The Name value is what GetLanguages
        /// reports for this file. Errors show their message and stack trace in a message box and
        /// are not rethrown.
        /// </summary>
        private static void CreateGermanLng()
        {
            try
            {
                LngStruct ls = new LngStruct();
                ls.Name = "Deutsch";

                ls.MainLanguage = German["MainLanguage"];
                ls.MainFile     = German["MainFile"];    
                ls.MainExtras   = German["MainExtras"];  
                ls.MainHelp     = German["MainHelp"];    
                ls.MainClose    = German["MainClose"];   
                ls.MainAbout    = German["MainAbout"];   
                ls.MainUpdate   = German["MainUpdate"];  

                ls.InfoAbout    = German["InfoAbout"];   

                ls.UpdateDownload = German["UpdateDownload"];
                ls.UpdateWhatIsNew = German["UpdateWhatIsNew"];
                ls.UpdateAbort = German["UpdateAbort"];
                ls.UpdateOk = German["UpdateOk"];
                ls.UpdateTitle = German["UpdateTitle"];
                ls.UpdateInformationNew = German["UpdateInformationNew"];
                ls.UpdateInformationNotNew = German["UpdateInformationNotNew"];
                ls.UpdateInformationError = German["UpdateInformationError"];
                ls.UpdateExtendedInformationNew = German["UpdateExtendedInformationNew"];
                ls.UpdateExtendedInformationNotNew = German["UpdateExtendedInformationNotNew"];
                ls.UpdateExtendedInformationError = German["UpdateExtendedInformationError"];

                ls.MainSave = German["MainSave"];
                ls.MainSettings = German["MainSettings"];            
                ls.MainOpen = German["MainOpen"];                    
                ls.MainSearchParameters = German["MainSearchParameters"];   
                ls.MainExcludeDirectories = German["MainExcludeDirectories"];
                ls.MainIncludeFiles = German["MainIncludeFiles"];           
                ls.MainExcludeFiles = German["MainExcludeFiles"];           
                ls.MainFileSize = German["MainFileSize"];                   
                ls.MainFrom = German["MainFrom"];                           
                ls.MainTo = German["MainTo"];                           
                ls.MainKeyword = German["MainKeyword"];                     
                ls.MainAction = German["MainAction"];                       
                ls.MainStartSearch = German["MainStartSearch"];             
                ls.MainSelectDirectory = German["MainSelectDirectory"];     
                ls.MainHint = German["MainHint"];                           
                ls.MainEnterAStartingDirectory = German["MainEnterAStartingDirectory"];
                ls.MainEnterASearchTerm = German["MainEnterASearchTerm"];

                ls.SettingsSettings = German["SettingsSettings"];         
                ls.SettingsOpenWith = German["SettingsOpenWith"];         
                ls.SettingsProgram = German["SettingsProgram"];       
                ls.SettingsParameter = German["SettingsParameter"];       
                ls.SettingsSaveSettings = German["SettingsSaveSettings"]; 
                ls.SettingsSelectProgram = German["SettingsSelectProgram"];
                ls.SettingsSelectDirectory = German["SettingsSelectDirectory"];
                ls.SettingsOk = German["SettingsOk"];
                ls.SettingsAbort = German["SettingsAbort"];

                ls.ResultSearchResultOf = German["ResultSearchResultOf"]; 
                ls.ResultProgress = German["ResultProgress"];             
                ls.ResultAbort = German["ResultAbort"];                   
                ls.ResultOpenFilesFound = German["ResultOpenFilesFound"]; 
                ls.ResultError = German["ResultError"];                   
                ls.ResultOpenFilesFoundError = German["ResultOpenFilesFoundError"];

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LngStruct));
                // The file name fits the lng_*.xml pattern of GetLanguages and equals the
                // lng_German value that Config and Lng.Load fall back to.
                StreamWriter streamWriter = File.CreateText(Root.LanguageDirectory.FullName + Path.DirectorySeparatorChar + "lng_German.xml");
                xmlSerializer.Serialize(streamWriter, ls);
                streamWriter.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// Works like CreateGermanLng, but with the English table, the display name English and the
        /// file lng_English.xml.
        /// </summary>
        private static void CreateEnglishLng()
        {
            try
            {
                LngStruct ls = new LngStruct();
                ls.Name = "English";

                ls.MainLanguage = English["MainLanguage"];
                ls.MainFile     = English["MainFile"];    
                ls.MainExtras   = English["MainExtras"];  
                ls.MainHelp     = English["MainHelp"];    
                ls.MainClose    = English["MainClose"];   
                ls.MainAbout    = English["MainAbout"];   
                ls.MainUpdate   = English["MainUpdate"];  

                ls.InfoAbout    = English["InfoAbout"];   

                ls.UpdateDownload = English["UpdateDownload"];
                ls.UpdateWhatIsNew = English["UpdateWhatIsNew"];
                ls.UpdateAbort = English["UpdateAbort"];
                ls.UpdateOk = English["UpdateOk"];
                ls.UpdateTitle = English["UpdateTitle"];
                ls.UpdateInformationNew = English["UpdateInformationNew"];
                ls.UpdateInformationNotNew = English["UpdateInformationNotNew"];
                ls.UpdateInformationError = English["UpdateInformationError"];
                ls.UpdateExtendedInformationNew = English["UpdateExtendedInformationNew"];
                ls.UpdateExtendedInformationNotNew = English["UpdateExtendedInformationNotNew"];
                ls.UpdateExtendedInformationError = English["UpdateExtendedInformationError"];

                ls.MainSave = English["MainSave"];
                ls.MainSettings = English["MainSettings"];            
                ls.MainOpen = English["MainOpen"];                    
                ls.MainSearchParameters = English["MainSearchParameters"];   
                ls.MainExcludeDirectories = English["MainExcludeDirectories"];
                ls.MainIncludeFiles = English["MainIncludeFiles"];           
                ls.MainExcludeFiles = English["MainExcludeFiles"];           
                ls.MainFileSize = English["MainFileSize"];                   
                ls.MainFrom = English["MainFrom"];                           
                ls.MainTo = English["MainTo"];                           
                ls.MainKeyword = English["MainKeyword"];                     
                ls.MainAction = English["MainAction"];                       
                ls.MainStartSearch = English["MainStartSearch"];             
                ls.MainSelectDirectory = English["MainSelectDirectory"];     
                ls.MainHint = English["MainHint"];                           
                ls.MainEnterAStartingDirectory = English["MainEnterAStartingDirectory"];
                ls.MainEnterASearchTerm = English["MainEnterASearchTerm"];

                ls.SettingsSettings = English["SettingsSettings"];         
                ls.SettingsOpenWith = English["SettingsOpenWith"];         
                ls.SettingsProgram = English["SettingsProgram"];       
                ls.SettingsParameter = English["SettingsParameter"];       
                ls.SettingsSaveSettings = English["SettingsSaveSettings"]; 
                ls.SettingsSelectProgram = English["SettingsSelectProgram"];
                ls.SettingsSelectDirectory = English["SettingsSelectDirectory"];
                ls.SettingsOk = English["SettingsOk"];
                ls.SettingsAbort = English["SettingsAbort"];

                ls.ResultSearchResultOf = English["ResultSearchResultOf"]; 
                ls.ResultProgress = English["ResultProgress"];             
                ls.ResultAbort = English["ResultAbort"];                   
                ls.ResultOpenFilesFound = English["ResultOpenFilesFound"]; 
                ls.ResultError = English["ResultError"];                   
                ls.ResultOpenFilesFoundError = English["ResultOpenFilesFoundError"];

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LngStruct));
                StreamWriter streamWriter = File.CreateText(Root.LanguageDirectory.FullName + Path.DirectorySeparatorChar + "lng_English.xml");
                xmlSerializer.Serialize(streamWriter, ls);
                streamWriter.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// Writes Current back to the file named by Config.Language, keeping the Name read from it.
        /// ReadLng calls it after FillEmptyFields so that blanks are filled on disk too. Example: a
        /// lng_English.xml without MainHelp is read, MainHelp becomes Help, and the file is
        /// rewritten with it. Errors are caught and ignored, so an unwritten file is simply filled
        /// again on the next read.
        /// </summary>
        private static void CreateCurrentLng()
        {
            try
            {
                LngStruct ls = new LngStruct();
                ls.Name = Name;

                ls.MainLanguage = Current["MainLanguage"];
                ls.MainFile     = Current["MainFile"];    
                ls.MainSettings = Current["MainSettings"];
                ls.MainExtras   = Current["MainExtras"];  
                ls.MainHelp     = Current["MainHelp"];    
                ls.MainClose    = Current["MainClose"];   
                ls.MainAbout    = Current["MainAbout"];   
                ls.MainUpdate   = Current["MainUpdate"];  

                ls.InfoAbout    = Current["InfoAbout"];   

                ls.UpdateDownload = Current["UpdateDownload"];
                ls.UpdateWhatIsNew = Current["UpdateWhatIsNew"];
                ls.UpdateAbort = Current["UpdateAbort"];
                ls.UpdateOk = Current["UpdateOk"];
                ls.UpdateTitle = Current["UpdateTitle"];
                ls.UpdateInformationNew = Current["UpdateInformationNew"];
                ls.UpdateInformationNotNew = Current["UpdateInformationNotNew"];
                ls.UpdateInformationError = Current["UpdateInformationError"];
                ls.UpdateExtendedInformationNew = Current["UpdateExtendedInformationNew"];
                ls.UpdateExtendedInformationNotNew = Current["UpdateExtendedInformationNotNew"];
                ls.UpdateExtendedInformationError = Current["UpdateExtendedInformationError"];

                ls.MainSave = Current["MainSave"];
                ls.MainOpen = Current["MainOpen"];                    
                ls.MainSearchParameters = Current["MainSearchParameters"];   
                ls.MainExcludeDirectories = Current["MainExcludeDirectories"];
                ls.MainIncludeFiles = Current["MainIncludeFiles"];           
                ls.MainExcludeFiles = Current["MainExcludeFiles"];           
                ls.MainFileSize = Current["MainFileSize"];                   
                ls.MainFrom = Current["MainFrom"];                           
                ls.MainTo = Current["MainTo"];                           
                ls.MainKeyword = Current["MainKeyword"];                     
                ls.MainAction = Current["MainAction"];                       
                ls.MainStartSearch = Current["MainStartSearch"];             
                ls.MainSelectDirectory = Current["MainSelectDirectory"];     
                ls.MainHint = Current["MainHint"];                           
                ls.MainEnterAStartingDirectory = Current["MainEnterAStartingDirectory"];
                ls.MainEnterASearchTerm = Current["MainEnterASearchTerm"];

                ls.SettingsSettings = Current["SettingsSettings"];         
                ls.SettingsOpenWith = Current["SettingsOpenWith"];         
                ls.SettingsProgram = Current["SettingsProgram"];       
                ls.SettingsParameter = Current["SettingsParameter"];       
                ls.SettingsSaveSettings = Current["SettingsSaveSettings"]; 
                ls.SettingsSelectProgram = Current["SettingsSelectProgram"];
                ls.SettingsSelectDirectory = Current["SettingsSelectDirectory"];
                ls.SettingsOk = Current["SettingsOk"];
                ls.SettingsAbort = Current["SettingsAbort"];

                ls.ResultSearchResultOf = Current["ResultSearchResultOf"]; 
                ls.ResultProgress = Current["ResultProgress"];             
                ls.ResultAbort = Current["ResultAbort"];                   
                ls.ResultOpenFilesFound = Current["ResultOpenFilesFound"]; 
                ls.ResultError = Current["ResultError"];                   
                ls.ResultOpenFilesFoundError = Current["ResultOpenFilesFoundError"];

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LngStruct));
                // This is the same path ReadLng opened, which is why the reader there is closed
                // before this method runs.
                StreamWriter streamWriter = File.CreateText(Root.LanguageDirectory.FullName + Path.DirectorySeparatorChar + Config.Language + ".xml");
                xmlSerializer.Serialize(streamWriter, ls);
                streamWriter.Close();
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// Lists the language files as a map from file base name to display name; for example,
        /// lng_English.xml gives the key lng_English with the value English. The key is the form
        /// Config.Language holds and ReadLng turns back into a path. LanguageDirectory must exist,
        /// as Lng.Load ensures, or GetFiles throws DirectoryNotFoundException. A directory without
        /// matching files yields an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetLanguages()
        {
            FileInfo[] files = Root.LanguageDirectory.GetFiles("lng_*.xml");
            Dictionary<string, string> languages = new Dictionary<string, string>();

            if (files.Length > 0) // Existieren die Sprachdateien?
            {
                foreach (FileInfo file in files)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(LngStruct));
                    // OpenText is outside the try, so a file that cannot be opened throws to the
                    // caller instead of showing a message.
                    StreamReader reader = file.OpenText();

                    try
                    {
                        LngStruct ls = (LngStruct)serializer.Deserialize(reader);
                        // Substring drops the last four characters, the .xml extension, leaving
                        // the base name used as the key.
                        languages.Add(file.Name.Substring(0, file.Name.Length - 4), ls.Name);
                    }
                    catch (Exception e)
                    {
                        // A file that does not parse as LngStruct is reported and skipped, and the
                        // loop goes on with the remaining files.
                        MessageBox.Show(e.Message);
                    }
                    finally
                    {
                        // Closing in finally releases each file whether or not it parsed.
                        reader.Close();
                    }
                }
            }
            return languages;
        }

        /// <summary>
        /// Sets every value in Current to an empty string and keeps the keys. It walks a copied key
        /// list, so the loop does not enumerate the dictionary it writes to.
        /// </summary>
        private static void ResetCurrent()
        {
            List<string> keys = new List<string>(Current.Keys);
            foreach (string key in keys)
            {
                Current[key] = string.Empty;
            }
        }

        /// <summary>
        /// Replaces each null or empty value in Current with the built-in text and returns true if
        /// it replaced any, which tells ReadLng to rewrite the file. The German table is used only
        /// when Config.Language is exactly lng_German; every other language, including user-added
        /// ones, gets English. Example: a lng_French.xml lacking MainHelp gets Help, while
        /// lng_German.xml lacking it gets Hilfe.
        /// </summary>
        private static bool FillEmptyFields()
        {
            bool IsFillEmpty = false;
            List<string> keys = new List<string>(Current.Keys);
            foreach (string key in keys)
            {
                // The two UpdateExtendedInformation keys are exempt, so blank values there stay
                // blank and do not cause a rewrite.
                if (string.IsNullOrEmpty(Current[key]) && key != "UpdateExtendedInformationNew" && key != "UpdateExtendedInformationNotNew")
                {
                    Current[key] = Config.Language == "lng_German" ? German[key] : English[key];
                    IsFillEmpty = true;
                }
            }
            return IsFillEmpty;
        }

        /// <summary>
        /// Loads the file named by Config.Language into Current and returns true, or returns false
        /// when the file is missing or does not deserialize. On false, Current and Name keep their
        /// earlier values, since both change only after Deserialize succeeds. On true, blanks have
        /// been filled and a rewrite attempted, and the outcome of that write does not affect the
        /// result.
        /// </summary>
        public static bool ReadLng()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Lng.LngStruct));
            FileInfo fileInfo = new FileInfo(Root.LanguageDirectory.FullName + Path.DirectorySeparatorChar + Config.Language + ".xml");
            // A missing file returns false before anything is opened, which is the case Lng.Load
            // falls back from.
            if (!fileInfo.Exists) return false;
            // OpenText is outside the try, so an IO error on opening an existing file propagates
            // instead of returning false.
            StreamReader reader = fileInfo.OpenText();

            try
            {
                LngStruct lngStruct = (LngStruct)serializer.Deserialize(reader);
                Name = lngStruct.Name;
                // Values from an earlier read are cleared before the new ones are copied in.
                ResetCurrent();
                // A field missing from the file deserializes as null and lands in Current as null,
                // which FillEmptyFields then treats like an empty string.
                Current["MainLanguage"] = lngStruct.MainLanguage;
                Current["MainFile"] = lngStruct.MainFile;
                Current["MainSettings"] = lngStruct.MainSettings;
                Current["MainExtras"] = lngStruct.MainExtras;
                Current["MainHelp"] = lngStruct.MainHelp;
                Current["MainClose"] = lngStruct.MainClose;
                Current["MainAbout"] = lngStruct.MainAbout;
                Current["MainUpdate"] = lngStruct.MainUpdate;

                Current["InfoAbout"] = lngStruct.InfoAbout;

                Current["UpdateDownload"] = lngStruct.UpdateDownload;
                Current["UpdateWhatIsNew"] = lngStruct.UpdateWhatIsNew;
                Current["UpdateAbort"] = lngStruct.UpdateAbort;
                Current["UpdateOk"] = lngStruct.UpdateOk;
                Current["UpdateTitle"] = lngStruct.UpdateTitle;
                Current["UpdateInformationNew"] = lngStruct.UpdateInformationNew;
                Current["UpdateInformationNotNew"] = lngStruct.UpdateInformationNotNew;
                Current["UpdateInformationError"] = lngStruct.UpdateInformationError;
                Current["UpdateExtendedInformationNew"] = lngStruct.UpdateExtendedInformationNew;
                Current["UpdateExtendedInformationNotNew"] = lngStruct.UpdateExtendedInformationNotNew;
                Current["UpdateExtendedInformationError"] = lngStruct.UpdateExtendedInformationError;

                Current["MainSave"] = lngStruct.MainSave;
                Current["MainOpen"] = lngStruct.MainOpen;                    
                Current["MainSearchParameters"] = lngStruct.MainSearchParameters;   
                Current["MainExcludeDirectories"] = lngStruct.MainExcludeDirectories;
                Current["MainIncludeFiles"] = lngStruct.MainIncludeFiles;           
                Current["MainExcludeFiles"] = lngStruct.MainExcludeFiles;           
                Current["MainFileSize"] = lngStruct.MainFileSize;                   
                Current["MainFrom"] = lngStruct.MainFrom;                           
                Current["MainTo"] = lngStruct.MainTo;                           
                Current["MainKeyword"] = lngStruct.MainKeyword;                     
                Current["MainAction"] = lngStruct.MainAction;                       
                Current["MainStartSearch"] = lngStruct.MainStartSearch;             
                Current["MainSelectDirectory"] = lngStruct.MainSelectDirectory;     
                Current["MainHint"] = lngStruct.MainHint;                           
                Current["MainEnterAStartingDirectory"] = lngStruct.MainEnterAStartingDirectory;
                Current["MainEnterASearchTerm"] = lngStruct.MainEnterASearchTerm;

                Current["SettingsSettings"] = lngStruct.SettingsSettings;         
                Current["SettingsOpenWith"] = lngStruct.SettingsOpenWith;         
                Current["SettingsProgram"] = lngStruct.SettingsProgram;       
                Current["SettingsParameter"] = lngStruct.SettingsParameter;       
                Current["SettingsSaveSettings"] = lngStruct.SettingsSaveSettings; 
                Current["SettingsSelectProgram"] = lngStruct.SettingsSelectProgram;
                Current["SettingsSelectDirectory"] = lngStruct.SettingsSelectDirectory;
                Current["SettingsOk"] = lngStruct.SettingsOk;
                Current["SettingsAbort"] = lngStruct.SettingsAbort;

                Current["ResultSearchResultOf"] = lngStruct.ResultSearchResultOf; 
                Current["ResultProgress"] = lngStruct.ResultProgress;             
                Current["ResultAbort"] = lngStruct.ResultAbort;                   
                Current["ResultOpenFilesFound"] = lngStruct.ResultOpenFilesFound;
                Current["ResultError"] = lngStruct.ResultError;
                Current["ResultOpenFilesFoundError"] = lngStruct.ResultOpenFilesFoundError;

                if (FillEmptyFields())
                {
                    // The reader must be closed before CreateCurrentLng rewrites the same file.
                    // File.OpenText shares the file for reading only, so File.CreateText would
                    // fail with an IOException while the reader is open. The finally block closes
                    // it again, which StreamReader permits.
                    reader.Close();
                    CreateCurrentLng();
                }

                return true;
            }
            catch (Exception e)
            {
                // Deserialize reports a malformed file as an InvalidOperationException. The error
                // ends up here, and the caller's fallback takes over.
                return false;
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Serialization shape of a language file. Each public field is one element named after it,
        /// and the text field names match the keys in German, English and Current, which is what
        /// lets the copy methods pair them one to one.
        /// </summary>
        public class LngStruct
        {
            /// <summary>
            /// Display name of the language, returned by GetLanguages; it is not a key in Current.
            /// </summary>
            public string Name;
            public List<string> LngKeyValuePair;
            public string MainLanguage;
            public string MainFile;
            public string MainSettings;
            public string MainExtras;
            public string MainHelp;
            public string MainClose;
            public string MainAbout;
            public string MainUpdate;

            public string InfoAbout;

            public string UpdateDownload;
            public string UpdateWhatIsNew;
            public string UpdateAbort;
            public string UpdateOk;
            public string UpdateTitle;
            public string UpdateInformationNew;
            public string UpdateInformationNotNew;
            public string UpdateInformationError;
            public string UpdateExtendedInformationNew;
            public string UpdateExtendedInformationNotNew;
            public string UpdateExtendedInformationError;
            
            public string MainSave;
            public string MainOpen;
            public string MainSearchParameters;
            public string MainExcludeDirectories;
            public string MainIncludeFiles;
            public string MainExcludeFiles;
            public string MainFileSize;
            public string MainFrom;
            public string MainTo;
            public string MainKeyword;
            public string MainAction;
            public string MainStartSearch;
            public string MainSelectDirectory;
            public string MainHint;
            public string MainEnterAStartingDirectory;
            public string MainEnterASearchTerm;

            public string SettingsSettings;
            public string SettingsOpenWith;
            public string SettingsProgram;
            public string SettingsParameter;
            public string SettingsSaveSettings;
            public string SettingsSelectProgram;
            public string SettingsSelectDirectory;
            public string SettingsOk;
            public string SettingsAbort;

            public string ResultSearchResultOf;
            public string ResultProgress;
            public string ResultAbort;
            public string ResultOpenFilesFound;
            public string ResultError;
            public string ResultOpenFilesFoundError;
        }
    }
}
