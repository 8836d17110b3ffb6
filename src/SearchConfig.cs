/*
 * Keeps the search settings in static fields and moves them to and from an XML file. ReadConfig
 * deserializes the file into a nested ConfigSettings object and copies each of its fields into the
 * statics; CreateNewConfig does the reverse copy and serializes the result. XmlSerializer writes
 * only public instance members, so ConfigSettings is the snapshot the statics pass through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;


namespace InsideSearch
{
	public class SearchConfig
	{
		/// <summary>
		/// Maps a unit name to its code. "KB" gives 2, which ResultForm turns into a multiplier of
		/// 1024; "" gives 0, which ResultForm treats as no size limit.
		/// </summary>
		public 	static 	Dictionary<string,int> UnitConvert = new Dictionary<string,int> { { "", 0 }, { "Byte", 1 }, { "KB", 2 }, { "MB", 3 }, { "GB", 4 } };
		
		public static string StartDirectory = String.Empty;
		public static string ExcludeDirectories = String.Empty;
		public static string ExcludeFiles = String.Empty;
		public static string IncludeFiles = String.Empty;
		public static string FileSizeMin = String.Empty;
		public static string FileSizeMinUnit = String.Empty;
		public static string FileSizeMax = String.Empty;
		public static string FileSizeMaxUnit = String.Empty;
		public static string SearchString = String.Empty;
		
		//
		// Methoden
		//
		public static void ReadConfig(string config_file) {
			XmlSerializer serializer = new XmlSerializer(typeof(ConfigSettings));
			ConfigSettings configSettings;
			// File.OpenText throws if the file is missing, and a malformed file makes Deserialize
			// throw, so the statics stay unchanged in both cases.
			using (StreamReader reader = File.OpenText(config_file)) {
				configSettings = (ConfigSettings)serializer.Deserialize(reader);
			}
			
			// An element absent from the XML leaves its field null, and that null replaces the
			// String.Empty default here.
			SearchConfig.StartDirectory = configSettings.StartDirectory;
			SearchConfig.ExcludeDirectories = configSettings.ExcludeDirectories;
			SearchConfig.ExcludeFiles = configSettings.ExcludeFiles;
			SearchConfig.IncludeFiles = configSettings.IncludeFiles;
			SearchConfig.FileSizeMin = configSettings.FileSizeMin;
			SearchConfig.FileSizeMinUnit = configSettings.FileSizeMinUnit;
			SearchConfig.FileSizeMax = configSettings.FileSizeMax;
			SearchConfig.FileSizeMaxUnit = configSettings.FileSizeMaxUnit;
			SearchConfig.SearchString = configSettings.SearchString;
		}
		
		public static void CreateNewConfig(string config_file) {
			ConfigSettings cs = new ConfigSettings();
			
			cs.StartDirectory 			= SearchConfig.StartDirectory;
			cs.ExcludeDirectories 		= SearchConfig.ExcludeDirectories;
			cs.ExcludeFiles 			= SearchConfig.ExcludeFiles;
			cs.IncludeFiles 			= SearchConfig.IncludeFiles;
			cs.FileSizeMin 				= SearchConfig.FileSizeMin;
			cs.FileSizeMinUnit			= SearchConfig.FileSizeMinUnit;
			cs.FileSizeMax 				= SearchConfig.FileSizeMax;
			cs.FileSizeMaxUnit			= SearchConfig.FileSizeMaxUnit;
			cs.SearchString 			= SearchConfig.SearchString;
			
			XmlSerializer serializer = new XmlSerializer(typeof(ConfigSettings));
			// File.CreateText overwrites an existing file at this path.
			StreamWriter writer = File.CreateText(config_file);
			serializer.Serialize(writer, cs);
			writer.Close();
		}
		
		//
		// Nested Classes
		//
		public class ConfigSettings
		{
			public 	string StartDirectory;
			public 	string ExcludeDirectories;
			public 	string ExcludeFiles;
			public 	string IncludeFiles;
			public 	string FileSizeMin;
			public 	string FileSizeMinUnit;
			public 	string FileSizeMax;
			public 	string FileSizeMaxUnit;
			public 	string SearchString;
		}
	}
}
