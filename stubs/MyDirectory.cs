// Stand-in for DE.Oneshell.IO.MyDirectory of the helper library DE.Oneshell, which no registry
// serves: only the member that the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using DE.Oneshell.Collections.Generic;

namespace DE.Oneshell.IO
{
	public static class MyDirectory
	{
		/// <summary>
		/// The start directory and, when recursive, every directory below it. A directory whose
		/// name is in excludes is left out with everything below it; one that cannot be read is
		/// passed over.
		/// </summary>
		public static List<DirectoryInfo> GetDirectories(string path, StringArray excludes, bool recursive) {
			List<DirectoryInfo> directories = new List<DirectoryInfo>();
			directories.Add(new DirectoryInfo(path));
			if (recursive)
				AddDirectoriesBelow(directories[0], excludes, directories);
			return directories;
		}
		
		static void AddDirectoriesBelow(DirectoryInfo directory, StringArray excludes, List<DirectoryInfo> directories) {
			DirectoryInfo[] subdirectories;
			try {
				subdirectories = directory.GetDirectories();
			} catch (Exception) {
				return;
			}
			foreach(DirectoryInfo subdirectory in subdirectories) {
				if (excludes.Contains(subdirectory.Name))
					continue;
				directories.Add(subdirectory);
				AddDirectoriesBelow(subdirectory, excludes, directories);
			}
		}
	}
}
