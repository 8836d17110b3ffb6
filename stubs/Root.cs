// Stand-in for DE.Oneshell.Root of the helper library DE.Oneshell, which no registry serves:
// only the members that the program calls.
using System;
using System.Diagnostics;
using System.IO;

namespace DE.Oneshell
{
	public static class Root
	{
		public static string ProductName;
		public static DirectoryInfo SettingsDirectory;
		public static DirectoryInfo LanguageDirectory;
		
		/// <summary>
		/// True when another running process has that name. Under Mono every program runs as the
		/// process mono, so there the name of the exe on its command line counts.
		/// </summary>
		public static bool IsApplicationStarted(string name) {
			int own_id = Process.GetCurrentProcess().Id;
			foreach(Process process in Process.GetProcesses()) {
				if (process.Id != own_id && (process.ProcessName == name || RunsExe(process, name)))
					return true;
			}
			return false;
		}
		
		static bool RunsExe(Process process, string name) {
			try {
				if (!process.ProcessName.StartsWith("mono"))
					return false;
				foreach(string argument in File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0')) {
					if (Path.GetFileName(argument) == name + ".exe")
						return true;
				}
			} catch (Exception) {
			}
			return false;
		}
	}
}
